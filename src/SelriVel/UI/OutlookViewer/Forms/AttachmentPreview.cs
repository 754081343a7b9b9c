/*
 * Shows an email attachment in a form, using either an embedded DSO framer control or a
 * WebBrowser. On load it checks the attachment's extension against a fixed set of Office
 * extensions. It then reads the registry to learn which Word, Excel and PowerPoint versions are
 * installed and compares the result with the version the extension requires. Office files the
 * installed application can open go to the framer, while other files, and Office files whose
 * application is not found, go to the browser. A newer-format file with only an older application
 * installed shows a placeholder GIF written to the startup folder. Failures are caught and logged
 * to log4net rather than thrown, so a failed step falls back to false, null or NONE.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using log4net;

namespace SelriVel.UI.OutlookViewer.Forms
{
    #region Definition For AttachmentPreview class
    public partial class AttachmentPreview : System.Windows.Forms.Form
    {
        #region Variable Declarations

        /// <summary>
        /// Name given to log4net to select the one static logger shared by every instance of this
        /// form.
        /// </summary>
        public const string CLASS_NAME = "AttachmentPreview";
        public static ILog m_objLog4Net = log4net.LogManager.GetLogger(CLASS_NAME);
        /// <summary>
        /// Detected Word, Excel and PowerPoint versions, rebuilt from the registry each time an
        /// Office attachment loads; it is static, so all open previews see the most recent
        /// detection.
        /// </summary>
        internal static OfficeComponentVersion OFFICEINSTALLED = null;
        /// <summary>
        /// Full path of the attachment, set by the constructor and read by the load handler on
        /// every preview route.
        /// </summary>
        private string m_AttachmentPath;

        #endregion Variable Declarations

        #region UI Controls

        /// <summary>
        /// Fallback viewer, pointed either at the attachment itself or at the placeholder GIF.
        /// </summary>
        public System.Windows.Forms.WebBrowser webBrowser_AttachmentPreview;
        private System.Windows.Forms.Panel pnlBack;
        #endregion UI Controls

        /// <summary>
        /// DSO framer Object 
        /// Dispaly document according to the location
        /// </summary>
        private DSOFramer.FramerControlClass frameControl = new DSOFramer.FramerControlClass();
        /// <summary>
        /// Designer component container, released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hosts the document when the detected Office application can open it; the load handler
        /// turns off its menus, accelerators, toolbars and title bar.
        /// </summary>
        private AxDSOFramer.AxFramerControl axFramerControl1;
        #region Constructor To Intialize Amd Load Override Functions To Load DSO Object

        /// <summary>
        /// Overloaded Constructor To Intialize Amd Load Override Functions To Load DSO Object (For Initializing Base Class Window Title)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AttachmentPreview(string SelectedAttachmentName, string AttachmentPath)
        {
            // If initialization throws, the error is logged and m_AttachmentPath stays null, so
            // the later extension check treats the file as non-Office.
            try
            {
                InitializeComponent();
                // Appends the attachment name in parentheses to the designer title, e.g. a title
                // of Preview with report.docx gives Preview(report.docx).
                this.Text = this.Text + "(" + SelectedAttachmentName + ")";
                m_AttachmentPath = AttachmentPath;
            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview [Constructor] :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }
        }

        /// <summary>
        /// DSO object required property sets
        /// Select the Document which is to be attached to DSO
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachmentPreview_Load(Object sender, EventArgs e)
        {
            try
            {
                byte[] NoPreviewAvailableBytes;
                FileStream fs;

                // Writes the placeholder image bytes to NoPreviewAvailable.gif in the startup
                // folder, replacing any earlier copy through FileMode.Create, so the browser can
                // navigate to it as a local file; a failure here is only logged and loading goes
                // on.
                try
                {
                    NoPreviewAvailableBytes = MailPreview.MailControl.NoPreviewAvailableBytes;
                    fs = new FileStream(System.Windows.Forms.Application.StartupPath + "\\NoPreviewAvailable.gif", FileMode.Create);
                    fs.Write(NoPreviewAvailableBytes, 0, NoPreviewAvailableBytes.Length);
                    fs.Close();
                }
                catch (System.Exception excp)
                {
                    m_objLog4Net.Error("AttachmentPreview ->AttachmentPreview_Load :: " + excp.Message);
                    m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
                }

                // The framer starts as the visible viewer; every fallback branch below reverses
                // this by hiding the framer and showing the browser.
                webBrowser_AttachmentPreview.Visible = false;
                axFramerControl1.Menubar = false;
                axFramerControl1.MenuAccelerators = false;
                axFramerControl1.Toolbars = false;
                axFramerControl1.Titlebar = false;

                // Only extensions in the fixed Office list go through version matching; any other
                // file, or a failed check, goes straight to the browser in the final else.
                bool IsFileMSOffice = IsFileOfTypeMSOffice(m_AttachmentPath);
                if (IsFileMSOffice)
                {
                    bool bWord2007Installed = false;
                    bool bExcel2007Installed = false;
                    bool bPPT2007Installed = false;

                    // Probes the registry afresh for each application; each result is NONE or that
                    // application's 2003ORBELOW or 2007ORABOVE value.
                    OFFICEINSTALLED = new OfficeComponentVersion(GetOfficeComponentPath(OfficeComponent.WORD2003ORBELOW), GetOfficeComponentPath(OfficeComponent.EXCEL2003ORBELOW), GetOfficeComponentPath(OfficeComponent.PPT2003ORBELOW));
                    // Both extension lists hold the same 21 entries, so a null result here only
                    // follows a failure inside the lookup, and that case also uses the browser.
                    MSOfficeFileDetails objFileDetails = GetMSOfficeFileVersionAndType(m_AttachmentPath);
                    if (objFileDetails != null)
                    {
                        // The Word, Excel and PowerPoint branches follow one rule set: with no
                        // application found the browser shows the file itself, a newer-format file
                        // opens in the framer only when the newer application was detected and
                        // otherwise shows the placeholder, and an older-format file opens in the
                        // framer whatever version was detected.
                        if (objFileDetails.FileType == MSOfficeFileType.Word)
                        {
                            if (OFFICEINSTALLED.word != OfficeComponent.NONE)
                            {
                                // Reduces the detected version to a flag; any value other than
                                // WORD2007ORABOVE leaves it false.
                                switch (OFFICEINSTALLED.word)
                                {
                                    case OfficeComponent.WORD2007ORABOVE:
                                        bWord2007Installed = true;
                                        break;
                                }

                                // Example: report.docx with Word detected as WORD2003ORBELOW
                                // leaves the flag false, takes the else arm and shows the
                                // placeholder GIF.
                                if (objFileDetails.OfficeVersion == OfficeComponent.WORD2007ORABOVE)
                                {
                                    if (bWord2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;            //Integration Issue may close

                                    }
                                    else
                                    {
                                        axFramerControl1.Visible = false;
                                        webBrowser_AttachmentPreview.Visible = true;
                                        webBrowser_AttachmentPreview.Navigate(System.Windows.Forms.Application.StartupPath + "\\NoPreviewAvailable.gif");
                                    }
                                }
                                //Word 2003 file
                                else if (objFileDetails.OfficeVersion == OfficeComponent.WORD2003ORBELOW)
                                {
                                    // Both arms open the file, so an older-format document always
                                    // reaches the framer once Word is detected.
                                    if (bWord2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may Close

                                    }
                                    else
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may Close
                                    }

                                }

                            }
                            else
                            {
                                // No Word path was found in the registry, so the browser tries to
                                // display the file directly.
                                axFramerControl1.Visible = false;
                                webBrowser_AttachmentPreview.Visible = true;
                                webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                            }

                        }
                        else if (objFileDetails.FileType == MSOfficeFileType.Excel)
                        {
                            // Same rules as the Word branch, keyed on the Excel result; csv is the
                            // only older-format Excel extension in the table, so it always reaches
                            // the framer once Excel is detected.
                            if (OFFICEINSTALLED.excel != OfficeComponent.NONE)
                            {
                                switch (OFFICEINSTALLED.excel)
                                {
                                    case OfficeComponent.EXCEL2007ORABOVE:
                                        bExcel2007Installed = true;
                                        break;
                                }

                                if (objFileDetails.OfficeVersion == OfficeComponent.EXCEL2007ORABOVE)
                                {
                                    if (bExcel2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;            //Integration Issue may close
                                    }
                                    else
                                    {
                                        axFramerControl1.Visible = false;
                                        webBrowser_AttachmentPreview.Visible = true;
                                        webBrowser_AttachmentPreview.Navigate(System.Windows.Forms.Application.StartupPath + "\\NoPreviewAvailable.gif");
                                    }
                                }
                                //Excel 2003 file
                                else if (objFileDetails.OfficeVersion == OfficeComponent.EXCEL2003ORBELOW)
                                {
                                    if (bExcel2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may close

                                    }
                                    else
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may close
                                    }

                                }

                            }

                            else
                            {
                                // No Excel path was found, so the browser shows the file directly.
                                axFramerControl1.Visible = false;
                                webBrowser_AttachmentPreview.Visible = true;
                                webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                            }

                        }
                        else if (objFileDetails.FileType == MSOfficeFileType.Powerpoint)
                        {
                            // Same rules again for PowerPoint; ppt is the only older-format
                            // PowerPoint extension in the table.
                            if (OFFICEINSTALLED.ppt != OfficeComponent.NONE)
                            {
                                switch (OFFICEINSTALLED.ppt)
                                {
                                    case OfficeComponent.PPT2007ORABOVE:
                                        bPPT2007Installed = true;
                                        break;
                                }

                                if (objFileDetails.OfficeVersion == OfficeComponent.PPT2007ORABOVE)
                                {
                                    if (bPPT2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;            //Integration Issue may close

                                    }
                                    else
                                    {
                                        axFramerControl1.Visible = false;
                                        webBrowser_AttachmentPreview.Visible = true;
                                        webBrowser_AttachmentPreview.Navigate(System.Windows.Forms.Application.StartupPath + "\\NoPreviewAvailable.gif");
                                    }
                                }
                                //PowerPoint 2003 file
                                else if (objFileDetails.OfficeVersion == OfficeComponent.PPT2003ORBELOW)
                                {
                                    if (bPPT2007Installed == true)
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may close
                                    }
                                    else
                                    {
                                        axFramerControl1.Open(m_AttachmentPath);
                                        this.pnlBack.Enabled = false;           //Integration Issue may close
                                    }

                                }

                            }
                            else
                            {
                                axFramerControl1.Visible = false;
                                webBrowser_AttachmentPreview.Visible = true;
                                webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                            }

                        }
                    }
                    else
                    {
                        // No details were returned, so the file is treated like a non-Office file.
                        axFramerControl1.Visible = false;
                        webBrowser_AttachmentPreview.Visible = true;
                        webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                    }
                }
                else
                {
                    axFramerControl1.Visible = false;
                    webBrowser_AttachmentPreview.Visible = true;
                    webBrowser_AttachmentPreview.Navigate(m_AttachmentPath);
                }
            }
            catch (System.Exception excp)
            {
                // Any exception escaping the branches, for example from axFramerControl1.Open, is
                // logged and the form stays open with whatever viewer state was set so far.
                m_objLog4Net.Error("AttachmentPreview ->AttachmentPreview_Load :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }

        }
        #endregion Constructor To Intialize Amd Load Override Functions To Load DSO Object

        #region Internal Enumerators

        /// <summary>
        /// Serves two roles, the version detected in the registry for an application and the
        /// version a file's extension requires; NONE (0) means the application was not found.
        /// </summary>
        internal enum OfficeComponent
        {
            NONE = 0,
            WORD2003ORBELOW,
            WORD2007ORABOVE,
            EXCEL2003ORBELOW,
            EXCEL2007ORABOVE,
            PPT2003ORBELOW,
            PPT2007ORABOVE
        }

        /// <summary>
        /// The application an extension belongs to, used to choose the branch in the load handler.
        /// </summary>
        internal enum MSOfficeFileType
        {
            Word,
            Powerpoint,
            Excel
        }

        #endregion Internal Enumerators

        #region Internal Classes

        /// <summary>
        /// Registry detection result for the three applications, filled from GetOfficeComponentPath
        /// and compared with MSOfficeFileDetails.OfficeVersion during load.
        /// </summary>
        internal class OfficeComponentVersion
        {
            internal OfficeComponent word;
            internal OfficeComponent excel;
            internal OfficeComponent ppt;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OfficeComponentVersion(OfficeComponent word, OfficeComponent excel, OfficeComponent ppt)
            {
                this.word = word;
                this.excel = excel;
                this.ppt = ppt;
            }
        }

        /// <summary>
        /// One lookup entry: the application an extension belongs to and the version that format
        /// requires; the constructor always replaces the OfficeVersion initializer.
        /// </summary>
        internal class MSOfficeFileDetails
        {
            internal string extension = string.Empty;
            internal MSOfficeFileType FileType;
            internal OfficeComponent OfficeVersion = OfficeComponent.EXCEL2007ORABOVE;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal MSOfficeFileDetails(string ext, MSOfficeFileType filetype, OfficeComponent officeVer)
            {
                this.extension = ext;
                this.FileType = filetype;
                this.OfficeVersion = officeVer;
            }
        }

        #endregion Internal Classes

        #region Functions SECTION

        /// <summary>
        /// Builds the extension table on every call, then looks up the file's extension without its
        /// dot and in lower case; for example, Book.XLSM gives xlsm and an Excel, EXCEL2007ORABOVE
        /// entry. Returns null for an unknown extension, and also for an empty path or a path
        /// without an extension, both of which are thrown and logged inside.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MSOfficeFileDetails GetMSOfficeFileVersionAndType(string FilePath)
        {
            // Keys must stay unique because Add throws on a duplicate; a failure while filling is
            // logged and the lookup continues with whatever entries were added.
            Dictionary<string, MSOfficeFileDetails> list = new Dictionary<string, MSOfficeFileDetails>();
            MSOfficeFileDetails objFileDetails = null;

            try
            {
                //WORD file extension supported docx,docm,dotx,dotm
                list.Add("docx", new MSOfficeFileDetails("docx", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                list.Add("docm", new MSOfficeFileDetails("docm", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                list.Add("dotx", new MSOfficeFileDetails("dotx", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));
                list.Add("dotm", new MSOfficeFileDetails("dotm", MSOfficeFileType.Word, OfficeComponent.WORD2007ORABOVE));

                //Excel 2007 (ie later than Office 2003) File Extension Names
                list.Add("xlsx", new MSOfficeFileDetails("xlsx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xlsm", new MSOfficeFileDetails("xlsm", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xltx", new MSOfficeFileDetails("xltx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xltm", new MSOfficeFileDetails("xltm", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xlsb", new MSOfficeFileDetails("xlsb", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xlam", new MSOfficeFileDetails("xlam", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));
                list.Add("xll", new MSOfficeFileDetails("xll", MSOfficeFileType.Excel, OfficeComponent.EXCEL2007ORABOVE));

                //Powerpoint 2007 file extension names
                list.Add("pptx", new MSOfficeFileDetails("pptx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("pptm", new MSOfficeFileDetails("pptm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("potx", new MSOfficeFileDetails("potx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("potm", new MSOfficeFileDetails("potm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("ppam", new MSOfficeFileDetails("ppam", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("ppsx", new MSOfficeFileDetails("ppsx", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));
                list.Add("ppsm", new MSOfficeFileDetails("ppsm", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2007ORABOVE));

                //MS Office2003 file extensions
                list.Add("doc", new MSOfficeFileDetails("potm", MSOfficeFileType.Word, OfficeComponent.WORD2003ORBELOW));
                list.Add("ppt", new MSOfficeFileDetails("ppam", MSOfficeFileType.Powerpoint, OfficeComponent.PPT2003ORBELOW));
                list.Add("csv", new MSOfficeFileDetails("ppsx", MSOfficeFileType.Excel, OfficeComponent.EXCEL2003ORBELOW));
            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview ->GetMSOfficeFileVersionAndType :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }

            try
            {
                if (string.IsNullOrEmpty(FilePath))
                {
                    throw new Exception("File Path is null.");
                }

                // GetExtension returns only the last extension with its dot, e.g. archive.tar.docx
                // gives .docx, and an empty string when there is none.
                string ext = System.IO.Path.GetExtension(FilePath);

                if (string.IsNullOrEmpty(ext))
                {
                    throw new Exception("Invalid File. File does not have any extension");
                }

                // Removes the dot so the value matches the table keys.
                ext = ext.TrimStart(new char[] { '.' });

                // Lower-casing makes the match case-insensitive, so DOCX and Docx both find docx.
                if (list.ContainsKey(ext.ToLower()))
                {
                    objFileDetails = list[ext.ToLower()];
                }

            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview ->GetMSOfficeFileVersionAndType :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }
            return objFileDetails;
        }

        /// <summary>
        /// Compares the file's extension, case-insensitively and one entry at a time, against the
        /// same 21 extensions the lookup table holds, and stops at the first match. An empty path
        /// or a path without an extension throws inside, is logged and gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsFileOfTypeMSOffice(string FilePath)
        {
            bool bSupportedFile = false;
            string[] supportedFileList = { "docx", "docm", "dotx", "dotm",
                                     "xlsx", "xlsm", "xltx", "xltm",
                                     "xlsb", "xlam", "xll",
                                     "pptx", "pptm", "potx", "potm",
                                     "ppam", "ppsx", "ppsm",
                                     "doc", "ppt",
                                     "csv"};
            string strExt = string.Empty;
            int i = 0;
            try
            {

                if (String.IsNullOrEmpty(FilePath))
                {
                    throw new Exception("File Path is null.");
                }

                strExt = System.IO.Path.GetExtension(FilePath);

                if (String.IsNullOrEmpty(strExt))
                {
                    throw new Exception("Invalid File. File does not have any extension");
                }

                // Removes the dot that GetExtension keeps, e.g. .DOCX becomes DOCX, which then
                // matches docx after lower-casing.
                strExt = strExt.TrimStart(new char[] { '.' });


                for (i = 0; i < supportedFileList.Length; i++)
                {
                    try
                    {
                        // Blank entries never match; the inner catch logs a failing comparison and
                        // moves on to the next entry.
                        if (supportedFileList[i] != "" && supportedFileList[i].ToLower() == strExt.ToLower())
                        {
                            bSupportedFile = true;
                            break;
                        }
                    }
                    catch (System.Exception excp)
                    {
                        m_objLog4Net.Error("AttachmentPreview ->IsFileOfTypeMSOffice :: " + excp.Message);
                        m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
                    }
                }
            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview ->IsFileOfTypeMSOffice :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }
            return bSupportedFile;
        }

        /// <summary>
        /// Callers pass an application's 2003ORBELOW value. The method reads the Path value of that
        /// executable's App Paths key, first under HKEY_CURRENT_USER and, if nothing was found,
        /// under HKEY_LOCAL_MACHINE. It then derives the version from the last folder of that path.
        /// It returns NONE when no path is found, when the path has no backslash, or when any other
        /// component value is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OfficeComponent GetOfficeComponentPath(OfficeComponent p_officeComponent)
        {
            string path = string.Empty;
            string strofficeRegExec = string.Empty;
            RegistryKey registryKey;
            try
            {
                // Maps the requested application to the executable name registered under App
                // Paths.
                switch (p_officeComponent)
                {
                    case OfficeComponent.WORD2003ORBELOW: strofficeRegExec = "winword.exe"; break;
                    case OfficeComponent.EXCEL2003ORBELOW: strofficeRegExec = "excel.exe"; break;
                    case OfficeComponent.PPT2003ORBELOW: strofficeRegExec = "powerpnt.exe"; break;
                }

                registryKey = Registry.CurrentUser;
                try
                {
                    // Opens the key read-only; a missing key gives null, and a key without a Path
                    // value makes ToString throw, which the catch logs while path stays empty.
                    registryKey = registryKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + strofficeRegExec, false);
                    if (registryKey != null)
                    {
                        path = registryKey.GetValue("Path").ToString();
                    }
                }
                catch (System.Exception excp)
                {
                    m_objLog4Net.Error("AttachmentPreview ->GetOfficeComponentPath :: " + excp.Message);
                    m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
                }
                if (registryKey != null)
                {
                    registryKey.Close();
                }

                registryKey = Registry.LocalMachine;
                // The machine-wide key is consulted only when the per-user lookup left path empty.
                if (string.IsNullOrEmpty(path))
                {
                    try
                    {
                        registryKey = registryKey.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\App Paths\" + strofficeRegExec, false);
                        if (registryKey != null)
                        {
                            path = registryKey.GetValue("Path").ToString();
                        }
                    }
                    catch (System.Exception excp)
                    {
                        m_objLog4Net.Error("AttachmentPreview ->GetOfficeComponentPath :: " + excp.Message);
                        m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
                    }
                }
                if (registryKey != null)
                {
                    registryKey.Close();
                }
            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview ->GetOfficeComponentPath :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);

                // Any other failure during the lookup ends detection as not installed.
                return OfficeComponent.NONE;
            }

            if (!string.IsNullOrEmpty(path))
            {
                string strOfficeYearExec = string.Empty;
                int intOfficeVersion = 0;

                // Drops trailing backslashes so the last segment is the folder name, e.g.
                // X:\Apps\Office12\ becomes X:\Apps\Office12 and the segment is Office12.
                path = path.TrimEnd(new char[] { '\\' });

                if (path.LastIndexOf('\\') != -1)
                {
                    strOfficeYearExec = path.Substring(path.LastIndexOf('\\'));
                    strOfficeYearExec = strOfficeYearExec.Trim(new char[] { '\\' });

                    // A folder named just OFFICE has no digits, so it is given the value 11.
                    if (strOfficeYearExec.ToUpper() == "OFFICE")
                    {
                        strOfficeYearExec = "11";
                    }

                    try
                    {
                        // Takes the last two characters as the version number: Office12 gives 12
                        // and Office11 gives 11. A segment shorter than two characters, or two
                        // characters that are not digits (Convert throws and the error is logged),
                        // leaves the version at 0.
                        if (strOfficeYearExec.Length >= 2)
                        {
                            strOfficeYearExec = strOfficeYearExec.Substring(strOfficeYearExec.Length - 2);
                            intOfficeVersion = Convert.ToInt32(strOfficeYearExec);
                        }
                    }
                    catch (System.Exception excp)
                    {
                        m_objLog4Net.Error("AttachmentPreview ->GetOfficeComponentPath :: " + excp.Message);
                        m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
                    }

                    // Versions of 12 and up map to the 2007ORABOVE value, and anything lower,
                    // including the 0 fallback, maps to 2003ORBELOW; a path that was found but not
                    // parsed still counts as installed.
                    switch (p_officeComponent)
                    {
                        case OfficeComponent.WORD2003ORBELOW:
                            if (intOfficeVersion >= 12)
                            {
                                return OfficeComponent.WORD2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.WORD2003ORBELOW;
                            }
                        case OfficeComponent.EXCEL2003ORBELOW:
                            if (intOfficeVersion >= 12)
                            {
                                return OfficeComponent.EXCEL2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.EXCEL2003ORBELOW;
                            }
                        case OfficeComponent.PPT2003ORBELOW:
                            if (intOfficeVersion >= 12)
                            {
                                return OfficeComponent.PPT2007ORABOVE;
                            }
                            else
                            {
                                return OfficeComponent.PPT2003ORBELOW;
                            }
                    }
                }
            }
            return OfficeComponent.NONE;
        }

        /// <summary>
        /// Intercepts the browser's built-in pages for a cancelled navigation or a DNS failure,
        /// cancels them and shows the placeholder GIF instead; every other URL, including the
        /// attachment and the GIF, navigates normally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void webBrowser_AttachmentPreview_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            try
            {
                string strUrl = e.Url.ToString();

                if (strUrl.StartsWith("res://ieframe.dll/navcancl.htm") || strUrl.StartsWith("res://ieframe.dll/dnserror"))
                {
                    e.Cancel = true;
                    webBrowser_AttachmentPreview.Navigate(System.Windows.Forms.Application.StartupPath + "\\NoPreviewAvailable.gif");
                }
            }
            catch (System.Exception excp)
            {
                m_objLog4Net.Error("AttachmentPreview ->webBrowser_AttachmentPreview_Navigating :: " + excp.Message);
                m_objLog4Net.Error("StackStrace :: " + excp.StackTrace);
            }
        }

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Functions SECTION
    }
    #endregion Definition For AttachmentPreview class
}
