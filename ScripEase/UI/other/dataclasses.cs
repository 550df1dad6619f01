using System;
using System.Collections.Generic;

namespace ScripEase.UI.other {

    // one item from the eventlog.  This is a known format from NLog.
    public class NlogItem {

        public int RowNo { get; set; }
        public DateTime TimeStamp { get; set; }
        public int Thread { get; set; }
        /// <summary>
        /// level is kept as a number; nothing here maps it to NLog level names.
        /// </summary>
        public int Level { get; set; }
        public string Text { get; set; }

    }


    // info fed from the eventlog viewer, rows of data.
    public class NlogItems: List<NlogItem> {
    }
}
