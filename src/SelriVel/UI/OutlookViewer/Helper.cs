/*
 * Declares Win32 interop: SHGetFileInfo fills an SHFILEINFO with a file's icon handle, icon index,
 * attributes, display name and type name, and DestroyIcon releases an icon handle. The struct's
 * sequential layout and fixed-size string buffers let the marshaller copy it to and from the
 * native structure, with CharSet.Auto matching the string width of the chosen entry point.
 */
using System;
using System.Runtime.InteropServices;

namespace SelriVel.UI.OutlookViewer
{
    public class Helper
    {
        /// <summary>
        /// The sizes of the display name and type name fields below.
        /// </summary>
        private const int MAX_PATH = 260;
        private const int MAX_TYPE = 80;

        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, uint cbfileInfo, SHGFI uFlags);

        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        public Helper()
        {
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
            public string szDisplayName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_TYPE)]
            public string szTypeName;

            /// <summary>
            /// The flag is ignored; calling this constructor sets every field to zero or an empty
            /// string.
            /// </summary>
            public SHFILEINFO(Boolean b)
            {
                hIcon = IntPtr.Zero;
                iIcon = 0;
                dwAttributes = 0;
                szDisplayName = "";
                szTypeName = "";
            }
        }
    }
}
