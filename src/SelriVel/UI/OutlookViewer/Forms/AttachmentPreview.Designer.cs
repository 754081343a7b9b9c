namespace SelriVel.UI.OutlookViewer.Forms
{
    partial class AttachmentPreview
    {
        /// <summary>
        /// The document framer and the browser fill the same panel; the Load handler shows one
        /// of them.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBack = new System.Windows.Forms.Panel();
            this.axFramerControl1 = new AxDSOFramer.AxFramerControl();
            this.webBrowser_AttachmentPreview = new System.Windows.Forms.WebBrowser();
            this.pnlBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBack
            // 
            this.pnlBack.Controls.Add(this.webBrowser_AttachmentPreview);
            this.pnlBack.Controls.Add(this.axFramerControl1);
            this.pnlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBack.Name = "pnlBack";
            this.pnlBack.Size = new System.Drawing.Size(800, 600);
            // 
            // axFramerControl1
            // 
            this.axFramerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axFramerControl1.Name = "axFramerControl1";
            // 
            // webBrowser_AttachmentPreview
            // 
            this.webBrowser_AttachmentPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_AttachmentPreview.Name = "webBrowser_AttachmentPreview";
            this.webBrowser_AttachmentPreview.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser_AttachmentPreview_Navigating);
            // 
            // AttachmentPreview
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pnlBack);
            this.Name = "AttachmentPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preview";
            this.Load += new System.EventHandler(this.AttachmentPreview_Load);
            this.pnlBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
