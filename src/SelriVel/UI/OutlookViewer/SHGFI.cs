using System;

namespace SelriVel.UI.OutlookViewer
{
    /// <summary>
    /// Flags for Helper.SHGetFileInfo.
    /// </summary>
    [Flags]
    public enum SHGFI
    {
        SmallIcon = 0x1,
        Icon = 0x100
    }
}
