/*
 * A WinForms user control shows one mail message. AssignValues copies a MailProperty's fields into
 * the header labels and text boxes, loads the body into a WebBrowser, and builds one ToolStrip per
 * comma-separated attachment name in a flow panel. Each attachment label gets a small icon, found
 * by creating an empty file with the attachment's extension under a folder on the startup drive
 * and asking the shell for that file's icon. Clicking a label asks the AttachData subscribers for
 * the bytes, writes them to a temporary file, shows it in a modal AttachmentPreview dialog, and
 * then deletes the file. Most methods log exceptions through one shared log4net logger instead of
 * rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using log4net;
using log4net.Config;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using MailPreview.Properties;
using SelriVel.UI.OutlookViewer;
using SelriVel.UI.OutlookViewer.Forms;



namespace MailPreview
{
   public partial class MailControl:UserControl
    {
        /// <summary>
        /// Used as the logger name, so log lines from every instance appear under "MailControl".
        /// </summary>
        public const string CLASS_NAME = "MailControl";
        /// <summary>
        /// Set by AssignValues to the message it was last given.
        /// </summary>
        MailProperty m_objMailProp = null;
        /// <summary>
        /// Static, so all instances share one logger; the constructor configures log4net after the
        /// controls are built.
        /// </summary>
        public static log4net.ILog m_objLogFile = log4net.LogManager.GetLogger(CLASS_NAME);

        #region Designer controls
        /// <summary>
        /// Released in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlHeader;
        public System.Windows.Forms.TableLayoutPanel tableLayout_Main;
        private System.Windows.Forms.TableLayoutPanel tblTop;
        private System.Windows.Forms.Panel pnlCCName;
        private System.Windows.Forms.Label lblCC;
        private System.Windows.Forms.Panel pnlCCData;
        private System.Windows.Forms.Panel pnlToData;
        private System.Windows.Forms.Panel pnlSubject;
        private System.Windows.Forms.Panel pnlToName;
        private System.Windows.Forms.Panel pnlFromNDate;
        private System.Windows.Forms.Panel pnlFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblFromData;
        private System.Windows.Forms.Label lblDateData;
        private System.Windows.Forms.TextBox tbxTo;
        private System.Windows.Forms.TextBox tbxCc;
        private System.Windows.Forms.TextBox tbxSubject;
        private System.Windows.Forms.Panel pnlforSpace;
        private System.Windows.Forms.TableLayoutPanel tblAttachment;
        private System.Windows.Forms.Panel pnlAttch;
        private System.Windows.Forms.Label lblAttach;
        private System.Windows.Forms.Panel pnlBody;
        /// <summary>
        /// Receives the message body as HTML through DocumentText in AssignValues.
        /// </summary>
        public System.Windows.Forms.WebBrowser webBrowser_Body;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbxAttachment;
        public System.Windows.Forms.Panel pnlDate;
        /// <summary>
        /// Holds one ToolStrip per attachment entry and is cleared each time attachments are
        /// refilled.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        #endregion
       
	    #region Delegates that returns byte[]: GetAttachmentData
            /// <summary>
            /// Handlers are combined into one multicast delegate. When several are attached,
            /// invoking it returns only the last handler's byte array.
            /// </summary>
            public event GetAttachmentData AttachData
            {
                add
                {
                    this.m_objAttachData = (GetAttachmentData)Delegate.Combine(this.m_objAttachData, value);
                }
                remove
                {
                    this.m_objAttachData = (GetAttachmentData)Delegate.Remove(this.m_objAttachData, value);
                }
            }

            /// <summary>
            /// Takes the attachment name exactly as shown on its label and returns the file's
            /// bytes, or null when there are none.
            /// </summary>
            public delegate byte[] GetAttachmentData(string data);
            /// <summary>
            /// Null while no handler is attached, and then a click on an attachment does nothing.
            /// </summary>
            private MailControl.GetAttachmentData m_objAttachData;
           
	    #endregion

        #region Private variables (private getters)
        /// <summary>
        /// Cache for NoPreviewAvailableBytes, filled on the first read.
        /// </summary>
        static byte[] NoPreviewAvailableArr = null;

        /// <summary>
        /// NO Preview Available
        /// </summary>
        internal static byte[] NoPreviewAvailableBytes
        {
            get
            {
                // If the conversion failed and returned null, the next read tries again.
                if (NoPreviewAvailableArr == null)
                {
                    NoPreviewAvailableArr = imageToByteArray(Resources.no_preview_available, System.Drawing.Imaging.ImageFormat.Png);
                }

                return NoPreviewAvailableArr;
            }
        }

        /// <summary>
        /// Convert Image Resource to byte stream
        ///  Returns byte[]
        /// </summary>
        private static byte[] imageToByteArray(System.Drawing.Image imageIn, System.Drawing.Imaging.ImageFormat DefaultFormat)
        {
            // The image is saved in the format that matches its RawFormat, so the bytes keep the
            // source encoding. For example, an image whose RawFormat is MemoryBmp matches none of
            // the eight checks and is saved as DefaultFormat, which is Png for
            // NoPreviewAvailableBytes. A null image or any exception gives null.
            try
            {
                if (imageIn != null)
                {

                    MemoryStream ms = new MemoryStream();


                    if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Emf);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Exif);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Gif))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Icon);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else if (imageIn.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                    {
                        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Tiff);
                    }
                    else
                    {
                        // If it is not one of the above formats, then attempt to save in the default format
                        imageIn.Save(ms, DefaultFormat);
                    }


                    // ToArray copies the whole written buffer, whatever the stream position is.
                    return ms.ToArray();
                }

                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailControl -> imageToByteArray():: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }

            // Reached only after an exception was logged.
            return null;
        }
	#endregion


        public MailControl()
        {
            try
            {
                InitializeComponent();
                // Reads the log4net setup from the application configuration.
                XmlConfigurator.Configure();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailControl -> Constructor():: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }
        
        private void MailControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The attachment list can grow past the panel. Only the vertical scrollbar is
                // shown, and the ToolStrips wrap.
                flowLayoutPanel.AutoScroll = true;
                flowLayoutPanel.HorizontalScroll.Visible = false;
                flowLayoutPanel.VerticalScroll.Visible = true;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailControl -> MailControl_Load():: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Assign all the values in the respective control(AssignValues)
        /// </summary>
        public  void AssignValues(MailProperty p_objMailProp)
        {
            try
            {
                // The parameter is stored first, so the field is set even if a later step throws.
                m_objMailProp = p_objMailProp;
                tbxSubject.Text = p_objMailProp.StrSubject;                
                lblFromData.Text = p_objMailProp.StrFrom;                
                lblDateData.Text = p_objMailProp.StrDate;
                tbxTo.Text = p_objMailProp.StrTo.Replace(",", ", ");
                tbxCc.Text =p_objMailProp.StrCc.Replace(",",", ");
                webBrowser_Body.DocumentText = p_objMailProp.StrBody;
                // Runs last, so it is skipped when any earlier assignment throws.
                FillFlowLayoutWithAtttachmentsName(p_objMailProp);
            }
            catch (Exception e)
            {
                m_objLogFile.Error("MailControl -> AssignValues():: " + e.Message);
                m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
            }
            finally
            {
                p_objMailProp = null;
            }
        }


        private void pnlAttch_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Sets the background again on every paint of that panel.
                pnlAttch.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                m_objLogFile.Error("MailControl -> pnlAttch_Paint():: " + ex.Message);
                m_objLogFile.Error("Stack Strace :: " + ex.StackTrace);
            }
        }

      

        /// <summary>
        /// This function is use to check the attachment name and 
        /// create the toolstripLabel with the attachment name.
        /// </summary>
        private void FillFlowLayoutWithAtttachmentsName(MailProperty p_objMailProp)
        {
            // Clears the previous message's entries first, so an empty attachment string leaves
            // the panel empty.
            flowLayoutPanel.Controls.Clear();
            if (!string.IsNullOrEmpty(p_objMailProp.StrAttachment))
            {
                // Names are split on every comma with no trimming: "a.pdf, b.doc" gives the label
                // " b.doc" with a leading space. That same text is later passed to the AttachData
                // callback.
                string[] Attachmentnames = p_objMailProp.StrAttachment.Split(',');
                for (int cnt = 0; cnt < Attachmentnames.Length; cnt++)
                {
                    // Each entry has its own try, so a failure on one name is logged and the
                    // remaining names are still added.
                    try
                    {
                        ToolStrip toolstrip = new ToolStrip();
                        ToolStripLabel lblMyLabel = null;
                        toolstrip.AutoSize = true;
                        toolstrip.LayoutStyle = ToolStripLayoutStyle.Flow;
                        toolstrip.BackColor = Color.FromArgb(190, 218, 255);
                        // Empty entries, as in "a.pdf,,b.doc" or with a trailing comma, still add
                        // a ToolStrip, but it holds no label.
                        if (!string.IsNullOrEmpty(Attachmentnames[cnt]))
                        {
                            // Icon seed files go in a folder at the root of the startup drive,
                            // e.g. "C:\TempFolder\" when the program runs from C:.
                            string applicationpath = Path.GetPathRoot(Application.StartupPath);
                            applicationpath = applicationpath + @"TempFolder\";
                            lblMyLabel = new ToolStripLabel();

                            lblMyLabel.BackColor = Color.FromArgb(190, 218, 255);

                            lblMyLabel.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                            // A failed icon lookup leaves the name listed without an image. The
                            // bitmap is a copy, so the shell's icon handle is destroyed after it.
                            Icon icon = GetIcon(Attachmentnames[cnt], applicationpath);
                            if (icon != null)
                            {
                                lblMyLabel.Image = icon.ToBitmap();
                                SelriVel.UI.OutlookViewer.Helper.DestroyIcon(icon.Handle);
                            }
                            lblMyLabel.TextImageRelation = TextImageRelation.ImageBeforeText;
                            lblMyLabel.Text = Attachmentnames[cnt];

                            lblMyLabel.AutoSize = true;

                            // The click handler reads the label's Text to know which attachment to
                            // fetch.
                            lblMyLabel.Click += new EventHandler(Attachment_Click);
                            toolstrip.Items.Add(lblMyLabel);
                        }
                        flowLayoutPanel.Controls.Add(toolstrip);
                        
                    }
                    catch (Exception e)
                    {
                        m_objLogFile.Error("MailControl -> FillFlowLayoutWithAtttachmentsName():: " + e.Message);
                        m_objLogFile.Error("Stack Strace :: " + e.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// This event return the byte[] when user click on attachment name
        /// and create the attachment file in the file system and call
        /// the ShowAttachmentPreview() function. 
        /// </summary>
         private void Attachment_Click(object sender, EventArgs e)
        {
            // Only a sender whose exact type name is ToolStripLabel, compared without case, goes
            // on. A subclass of it would be ignored.
            try
            {
                byte[] myAttachmentbyte = null;

                if (sender.GetType().FullName.ToLower() == "System.Windows.Forms.ToolStripLabel".ToLower())
                {
                    ToolStripLabel mytoolstrip = (ToolStripLabel)sender;
                    string attachName = mytoolstrip.Text;
                    // With no subscriber the bytes stay null and the method returns at the next
                    // check.
                    if (m_objAttachData != null)
                    {
                        // Invoke the GetAttachmentData callback
                        myAttachmentbyte = m_objAttachData(attachName);
                    }
                    // Without the attachment's data there is nothing to preview.
                    if (myAttachmentbyte == null)
                    {
                        return;
                    }

                    /* Create a temporary file that can used for preview*/
                    string path = Path.GetPathRoot(Application.StartupPath);
                    // This is a separate "temp" folder at the drive root, not the TempFolder used
                    // for icons.
                    path = path + "temp";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }

                    string ext = Path.GetExtension(attachName);
                    // The file name is always "Attachment" plus the original extension, e.g.
                    // "report.pdf" becomes "C:\temp\Attachment.pdf". Each click therefore reuses
                    // the same path for files of one type.
                    path = path + @"\Attachment" + ext;
                    // FileMode.Create overwrites a leftover file from an earlier preview.
                    FileStream fileStream = new FileStream(path, FileMode.Create);
                    fileStream.Write(myAttachmentbyte, 0, myAttachmentbyte.Length);
                    fileStream.Close();
                    // Passing true removes the temporary file once the dialog closes.
                    ShowAttachmentPreview(attachName, path, true);
                   
                }
            }
            catch (Exception ex1)
            {
                m_objLogFile.Error("MailControl -> Attachment_Click():: " + ex1.Message);
                m_objLogFile.Error("Stack Strace :: " + ex1.StackTrace);
            }
        }


        /// <summary>
        /// This Function show the preview of attachment using AttachemntPreview
        /// if the DeleteAttachmentFromFileSystemAfterPreview is true it delete 
        /// the temp file created after the preview.
        /// </summary>
       internal void ShowAttachmentPreview(string AttachmentName, string AttachmentPath, bool DeleteAttachmentFromFileSystemAfterPreview)
        {

            try
            {
                // The dialog gets both the display name and the path of the file on disk.
                AttachmentPreview ap = new AttachmentPreview(AttachmentName, AttachmentPath);
                // ShowDialog blocks until the user closes the preview, so the file is not deleted
                // while it is shown.
                ap.ShowDialog();

                // If the dialog throws, this step is skipped and the file stays on disk. Callers
                // passing false keep the file in any case.
                if (DeleteAttachmentFromFileSystemAfterPreview)
                {
                    File.Delete(AttachmentPath);
                }
            }
            catch (System.Exception excep)
            {
                m_objLogFile.Error("MailControl -> ShowAttachmentPreview():: " + excep.Message);
                m_objLogFile.Error("Stack Strace :: " + excep.StackTrace);
            }
          
        }


        /// <summary>
        /// This function is use to find the Icon for the atttachment on the basis of attachment 
        /// extension. We create a temp file on that location which give the icon
        /// of that attachmnet and return the Icon.
        /// </summary>
       private Icon GetIcon(string fileName,string PathToStoreIcons)
        {

            // Left at its default values when the lookup below fails. Then hIcon is zero and the
            // caller may get no icon.
            SelriVel.UI.OutlookViewer.Helper.SHFILEINFO struFileInfo = new SelriVel.UI.OutlookViewer.Helper.SHFILEINFO();
            string strExtension = null;

            // Small icons match the label height in the attachment strip.
            SHGFI Flags = SHGFI.Icon | SHGFI.SmallIcon;


            // Creates the folder if needed; this runs outside the try, so a failure here reaches
            // the caller's catch.
            DirectoryInfo directoryInfo = new DirectoryInfo(PathToStoreIcons);
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }
            // An empty seed file, created once and copied for each new extension.
            FileInfo fileInfomy = new FileInfo(PathToStoreIcons + @"Archiving.C");
            if (!fileInfomy.Exists)
            {
                FileStream myStream = fileInfomy.Create();
                myStream.Close();
            }
            Flags = SHGFI.Icon | SHGFI.SmallIcon;

            try
            {

                // Path.GetExtension returns the dot with the extension, or an empty string. For
                // "report.pdf" this gives ".pdf". A name without an extension falls to the else
                // branch and becomes just ".".
                if (Path.GetExtension(fileName).Contains("."))
                {
                    strExtension = Path.GetExtension(fileName);


                }
                else
                {
                    strExtension = "." + Path.GetExtension(fileName);
                }

                // A copy is made only for the first attachment of each extension. Later ones reuse
                // "Archiving.pdf" and so on.
                if (!File.Exists(PathToStoreIcons + @"Archiving" + strExtension))
                {
                    File.Copy(PathToStoreIcons + @"Archiving.C", PathToStoreIcons + @"Archiving" + strExtension);
                }
                // The file is empty, so the icon comes only from its extension's file type, not
                // from the attachment itself.
                SelriVel.UI.OutlookViewer.Helper.SHGetFileInfo(PathToStoreIcons + @"Archiving" + strExtension, 0, out struFileInfo, (uint)Marshal.SizeOf(struFileInfo), Flags);
            }
            catch (Exception ex1)
            {
                m_objLogFile.Error("MailControl -> GetIcon():: " + ex1.Message);
                m_objLogFile.Error("Stack Strace :: " + ex1.StackTrace);
            }

            try
            {
                // The caller copies the icon to a bitmap and then destroys this handle. If
                // wrapping the handle throws, the label simply gets no image.
                return Icon.FromHandle(struFileInfo.hIcon);
            }
            catch
            {
                return null;
            }
        }
       protected override void Dispose(bool disposing)
       {
           // Designer components are released only during explicit disposal, not from a finalizer.
           if (disposing && (components != null))
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

      
    }

    /// <summary>
    /// Plain field holder passed to AssignValues. StrAttachment is a comma-separated list of names
    /// and StrBody is HTML.
    /// </summary>
    public class MailProperty
    {
        public string StrSubject;
        public string StrTo;
        public string StrCc;
        public string StrFrom;
        public string StrDate;
        public string StrAttachment;
        public string StrBody;

        /// <summary>
        /// Every field starts empty, not null, so the Replace calls and the attachment check in
        /// MailControl work for unset fields.
        /// </summary>
        public MailProperty()
        {
            // Initialize all variables
            StrSubject = String.Empty;
            StrTo = String.Empty;
            StrCc = String.Empty;
            StrFrom = String.Empty;
            StrDate = String.Empty;
            StrAttachment = String.Empty;
            StrBody = String.Empty;
        }
    }

}
