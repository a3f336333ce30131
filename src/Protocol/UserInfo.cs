/*
 * Carries one user's account state, covering dates, currencies, item counts, runes, tickets and
 * per-day limits, all as virtual auto-properties. Nothing is computed or checked, so counts may be
 * set negative, and DateTime members left unset read as DateTime.MinValue. Because every member is
 * virtual, a subclass can override any of them.
 */
using System;
using System.Collections.Generic;


namespace Protocol {
    public class UserInfo {
        public UserInfo() {
        }

        public virtual string ID {
            get;
            set;
        }

        public virtual string NickName {
            get;
            set;
        }

        public virtual DateTime JoinDate {
            get;
            set;
        }

        public virtual DateTime LastLogin {
            get;
            set;
        }

        /// <summary>
        /// IsLeave and LeaveDate are independent properties, and nothing here keeps them
        /// consistent, so a false IsLeave can still carry a set LeaveDate.
        /// </summary>
        public virtual bool IsLeave {
            get;
            set;
        }

        public virtual DateTime LeaveDate {
            get;
            set;
        }

        public virtual DateTime HeartUseTime {
            get;
            set;
        }

        public virtual int Crystal {
            get;
            set;
        }

        public virtual int Gold {
            get;
            set;
        }

        public virtual int Heart {
            get;
            set;
        }

        public virtual int OopsPoint {
            get;
            set;
        }

        /// <summary>
        /// Each ItemCount_ member is a separate int with no shared total or cap in this class.
        /// </summary>
        public virtual int ItemCount_CallFriend {
            get;
            set;
        }

        public virtual int ItemCount_HP {
            get;
            set;
        }

        public virtual int ItemCount_FenceUp {
            get;
            set;
        }

        public virtual int ItemCount_Special {
            get;
            set;
        }

        public virtual int ItemCount_Magnetic {
            get;
            set;
        }

        public virtual int ItemCount_Flare {
            get;
            set;
        }

        public virtual int ItemCount_Atk {
            get;
            set;
        }

        public virtual int HighScoreCharacter {
            get;
            set;
        }

        /// <summary>
        /// It has no initializer, so TodayLimits is null on a new instance rather than an empty
        /// list.
        /// </summary>
        public virtual List<TodayLimit> TodayLimits {
            get;
            set;
        }

        public virtual int TotalPayment {
            get;
            set;
        }

        public virtual bool CheckInDone {
            get;
            set;
        }

        public virtual int CheckInKeep {
            get;
            set;
        }

        public virtual DateTime HighScoreDate {
            get;
            set;
        }

        /// <summary>
        /// The six rune counts are separate fields, so any total across them must be summed by the
        /// caller.
        /// </summary>
        public virtual int BlueRune {
            get;
            set;
        }

        public virtual int RedRune {
            get;
            set;
        }

        public virtual int GreenRune {
            get;
            set;
        }

        public virtual int PurpleRune {
            get;
            set;
        }

        public virtual int GreyRune {
            get;
            set;
        }

        public virtual int GoldRune {
            get;
            set;
        }

        public virtual int NormalArtifactTicket {
            get;
            set;
        }

        public virtual int RareArtifactTicket {
            get;
            set;
        }

        public virtual int NormalWeaponTicket {
            get;
            set;
        }

        public virtual int RareWeaponTicket {
            get;
            set;
        }

        /// <summary>
        /// These compact auto-properties behave the same as the expanded ones above, and each is
        /// still virtual.
        /// </summary>
        public virtual int RuneTicket { get; set; }
        public virtual int FriendCallStack { get; set; }
        public virtual bool IsRewardReview { get; set; }
        /// <summary>
        /// relayList and relayNum are separate, so nothing here keeps relayNum equal to the list's
        /// Count, and relayList starts null.
        /// </summary>
        public virtual List<int> relayList { get; set; }
        public virtual int relayNum { get; set; }
    }
}
