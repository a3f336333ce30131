/*
 * Bundles the data of one init response: nested info objects for user, character, pet, artifact,
 * weapon and options, plus delays, feature flags, event state and lists. Every member is a plain
 * auto-property, so nothing is computed or checked here, and a new instance holds null references,
 * zeros and false until a caller fills it.
 */
using System.Collections.Generic;

namespace Protocol {
    public class RES_Init {
        public RES_Init() {
        }

        public UserInfo UserInfoData {
            get;
            set;
        }

        public CharInfo CharInfoData {
            get;
            set;
        }

        public PetInfo PetInfoData {
            get;
            set;
        }

        public ArtifactInfo ArtifactInfoData {
            get;
            set;
        }

        public WeaponInfo WeaponInfoData {
            get;
            set;
        }

        public OptionInfo OptionInfoData {
            get;
            set;
        }

        public int HeartSendDelay {
            get;
            set;
        }

        public int InviteDelay {
            get;
            set;
        }

        public bool CouponEnable {
            get;
            set;
        }

        public bool GiftEnable {
            get;
            set;
        }

        public bool HeartEnable {
            get;
            set;
        }

        public bool InviteEnable {
            get;
            set;
        }

        public int HeartRefresh {
            get;
            set;
        }

        public Type_DailyEvent DailyEvent {
            get;
            set;
        }

        public bool IsDoneDailyEvent {
            get;
            set;
        }

        public int ThanksGivingLeftTime {
            get;
            set;
        }

        public int ThanksGivingTotalCount {
            get;
            set;
        }

        /// <summary>
        /// Like the other lists here, it has no initializer, so it stays null unless set, and
        /// readers should check it before iterating.
        /// </summary>
        public List<LimitStoreItem> LimitStoreItemList {
            get;
            set;
        }

        public int NextHeartSec {
            get;
            set;
        }

        public List<TreasureData> TreasureData { get; set; }

        public List<StageData> StageList { get; set; }

        /// <summary>
        /// Holds plain int values rather than StageData objects, and nothing here ties them to
        /// StageList entries.
        /// </summary>
        public List<int> UnlockStageList { get; set; }

    
        public bool IsTodaySign { get; set; }
    }
}
