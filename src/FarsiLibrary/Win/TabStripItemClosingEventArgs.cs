/*
 * Passes a closing tab strip item to handlers, along with a Cancel flag that starts false;
 * handlers can overwrite both Cancel and Item.
 */
using System;

namespace FarsiLibrary.Win
{
    public class TabStripItemClosingEventArgs : EventArgs
    {
        private bool _cancel;
        private FATabStripItem _item;

        public TabStripItemClosingEventArgs(FATabStripItem item)
        {
            _cancel = false;
            _item = item;
        }

        public FATabStripItem Item { get { return _item; } set { _item = value; } }
        public bool Cancel { get { return _cancel; } set { _cancel = value; } }
    }
}
