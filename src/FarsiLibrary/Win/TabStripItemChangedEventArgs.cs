/*
 * Read-only data for a tab strip change notification, holding the affected item and the kind of
 * change that was applied to it.
 */
using System;

namespace FarsiLibrary.Win
{
    public class TabStripItemChangedEventArgs : EventArgs
    {
        private FATabStripItem itm;
        private FATabStripItemChangeTypes changeType;
        public TabStripItemChangedEventArgs(FATabStripItem item, FATabStripItemChangeTypes type)
        {
            changeType = type;
            itm = item;
        }
        public FATabStripItemChangeTypes ChangeType { get { return changeType; } }
        public FATabStripItem Item { get { return itm; } }
    }
}
