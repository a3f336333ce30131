/*
 * Pairs a SlotNum with a UID and ArtifactID in three virtual auto-properties that subclasses can
 * override.
 */
namespace Protocol {
    public class ArtifactSlotData {
        public ArtifactSlotData() {
        }

        public virtual int SlotNum {
            get;
            set;
        }

        public virtual ulong UID {
            get;
            set;
        }

        public virtual int ArtifactID {
            get;
            set;
        }
    }
}
