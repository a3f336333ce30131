/*
 * Carries one artifact record as plain get/set properties with no validation; a new instance holds
 * zeros and DateTime.MinValue for RegDate.
 */
using System;

namespace Protocol {
    public class ArtifactData {
        public ArtifactData() {
        }

        public int ID {
            get;
            set;
        }

        public int Count {
            get;
            set;
        }

        public ulong UID {
            get;
            set;
        }

        public int Point {
            get;
            set;
        }

        public DateTime RegDate {
            get;
            set;
        }
    }
}
