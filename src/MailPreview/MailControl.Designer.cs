namespace MailPreview
{
    partial class MailControl
    {
        /// <summary>
        /// The header (subject, from and date, to, cc and the attachment names) above the body
        /// browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayout_Main = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tblTop = new System.Windows.Forms.TableLayoutPanel();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.tbxSubject = new System.Windows.Forms.TextBox();
            this.pnlFromNDate = new System.Windows.Forms.Panel();
            this.pnlFrom = new System.Windows.Forms.Panel();
            this.lblFromData = new System.Windows.Forms.Label();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.lblDateData = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.pnlToName = new System.Windows.Forms.Panel();
            this.lblTo = new System.Windows.Forms.Label();
            this.pnlToData = new System.Windows.Forms.Panel();
            this.tbxTo = new System.Windows.Forms.TextBox();
            this.pnlCCName = new System.Windows.Forms.Panel();
            this.lblCC = new System.Windows.Forms.Label();
            this.pnlCCData = new System.Windows.Forms.Panel();
            this.tbxCc = new System.Windows.Forms.TextBox();
            this.tblAttachment = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAttach = new System.Windows.Forms.Label();
            this.pnlAttch = new System.Windows.Forms.Panel();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlforSpace = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.webBrowser_Body = new System.Windows.Forms.WebBrowser();
            this.pnlMain.SuspendLayout();
            this.tableLayout_Main.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.tblTop.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.pnlFromNDate.SuspendLayout();
            this.pnlFrom.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.pnlToName.SuspendLayout();
            this.pnlToData.SuspendLayout();
            this.pnlCCName.SuspendLayout();
            this.pnlCCData.SuspendLayout();
            this.tblAttachment.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlAttch.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tableLayout_Main);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(700, 400);
            // 
            // tableLayout_Main
            // 
            this.tableLayout_Main.ColumnCount = 1;
            this.tableLayout_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Main.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayout_Main.Controls.Add(this.pnlBody, 0, 1);
            this.tableLayout_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayout_Main.Name = "tableLayout_Main";
            this.tableLayout_Main.RowCount = 2;
            this.tableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayout_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayout_Main.Size = new System.Drawing.Size(700, 400);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.tblTop);
            this.pnlHeader.Controls.Add(this.pnlforSpace);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHeader.Name = "pnlHeader";
            // 
            // tblTop
            // 
            this.tblTop.ColumnCount = 2;
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTop.Controls.Add(this.pnlSubject, 0, 0);
            this.tblTop.Controls.Add(this.pnlFromNDate, 0, 1);
            this.tblTop.Controls.Add(this.pnlToName, 0, 2);
            this.tblTop.Controls.Add(this.pnlToData, 1, 2);
            this.tblTop.Controls.Add(this.pnlCCName, 0, 3);
            this.tblTop.Controls.Add(this.pnlCCData, 1, 3);
            this.tblTop.Controls.Add(this.tblAttachment, 0, 4);
            this.tblTop.SetColumnSpan(this.pnlSubject, 2);
            this.tblTop.SetColumnSpan(this.pnlFromNDate, 2);
            this.tblTop.SetColumnSpan(this.tblAttachment, 2);
            this.tblTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblTop.Name = "tblTop";
            this.tblTop.RowCount = 5;
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // pnlSubject
            // 
            this.pnlSubject.Controls.Add(this.tbxSubject);
            this.pnlSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubject.Name = "pnlSubject";
            // 
            // tbxSubject
            // 
            this.tbxSubject.BackColor = System.Drawing.Color.White;
            this.tbxSubject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.tbxSubject.Name = "tbxSubject";
            this.tbxSubject.ReadOnly = true;
            // 
            // pnlFromNDate
            // 
            this.pnlFromNDate.Controls.Add(this.pnlFrom);
            this.pnlFromNDate.Controls.Add(this.pnlDate);
            this.pnlFromNDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFromNDate.Name = "pnlFromNDate";
            // 
            // pnlFrom
            // 
            this.pnlFrom.Controls.Add(this.lblFromData);
            this.pnlFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrom.Name = "pnlFrom";
            // 
            // lblFromData
            // 
            this.lblFromData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFromData.Name = "lblFromData";
            this.lblFromData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDate
            // 
            this.pnlDate.Controls.Add(this.lblDateData);
            this.pnlDate.Controls.Add(this.lblDate);
            this.pnlDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(240, 24);
            // 
            // lblDateData
            // 
            this.lblDateData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDateData.Name = "lblDateData";
            this.lblDateData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDate
            // 
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(40, 24);
            this.lblDate.Text = "Date:";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlToName
            // 
            this.pnlToName.Controls.Add(this.lblTo);
            this.pnlToName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToName.Name = "pnlToName";
            // 
            // lblTo
            // 
            this.lblTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlToData
            // 
            this.pnlToData.Controls.Add(this.tbxTo);
            this.pnlToData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlToData.Name = "pnlToData";
            // 
            // tbxTo
            // 
            this.tbxTo.BackColor = System.Drawing.Color.White;
            this.tbxTo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTo.Name = "tbxTo";
            this.tbxTo.ReadOnly = true;
            // 
            // pnlCCName
            // 
            this.pnlCCName.Controls.Add(this.lblCC);
            this.pnlCCName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCCName.Name = "pnlCCName";
            // 
            // lblCC
            // 
            this.lblCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCC.Name = "lblCC";
            this.lblCC.Text = "Cc:";
            this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlCCData
            // 
            this.pnlCCData.Controls.Add(this.tbxCc);
            this.pnlCCData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCCData.Name = "pnlCCData";
            // 
            // tbxCc
            // 
            this.tbxCc.BackColor = System.Drawing.Color.White;
            this.tbxCc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxCc.Name = "tbxCc";
            this.tbxCc.ReadOnly = true;
            // 
            // tblAttachment
            // 
            this.tblAttachment.ColumnCount = 2;
            this.tblAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAttachment.Controls.Add(this.panel1, 0, 0);
            this.tblAttachment.Controls.Add(this.pnlAttch, 1, 0);
            this.tblAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.tblAttachment.Name = "tblAttachment";
            this.tblAttachment.RowCount = 1;
            this.tblAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAttach);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // lblAttach
            // 
            this.lblAttach.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAttach.Name = "lblAttach";
            this.lblAttach.Size = new System.Drawing.Size(90, 24);
            this.lblAttach.Text = "Attachments:";
            this.lblAttach.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlAttch
            // 
            this.pnlAttch.Controls.Add(this.flowLayoutPanel);
            this.pnlAttch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttch.Name = "pnlAttch";
            this.pnlAttch.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAttch_Paint);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // pnlforSpace
            // 
            this.pnlforSpace.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlforSpace.Name = "pnlforSpace";
            this.pnlforSpace.Size = new System.Drawing.Size(700, 4);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.webBrowser_Body);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Name = "pnlBody";
            // 
            // webBrowser_Body
            // 
            this.webBrowser_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser_Body.Name = "webBrowser_Body";
            // 
            // MailControl
            // 
            this.Controls.Add(this.pnlMain);
            this.Name = "MailControl";
            this.Size = new System.Drawing.Size(700, 400);
            this.Load += new System.EventHandler(this.MailControl_Load);
            this.pnlMain.ResumeLayout(false);
            this.tableLayout_Main.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.tblTop.ResumeLayout(false);
            this.pnlSubject.ResumeLayout(false);
            this.pnlSubject.PerformLayout();
            this.pnlFromNDate.ResumeLayout(false);
            this.pnlFrom.ResumeLayout(false);
            this.pnlDate.ResumeLayout(false);
            this.pnlToName.ResumeLayout(false);
            this.pnlToData.ResumeLayout(false);
            this.pnlToData.PerformLayout();
            this.pnlCCName.ResumeLayout(false);
            this.pnlCCData.ResumeLayout(false);
            this.pnlCCData.PerformLayout();
            this.tblAttachment.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlAttch.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
