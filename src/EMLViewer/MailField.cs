/*
 * Loads the .eml files under a chosen folder into in-memory tables and browses them through a
 * folder tree, a paged grid and a mail preview. The constructor builds the folder tree at once. On
 * Load, a background worker reads every file's headers into m_FileTable, one random ID per folder,
 * and then raises Completed. The Completed handler moves to the UI thread, closes the processing
 * dialog and shows the root folder. Per-file values travel through shared fields that
 * getMailsFromDirectory fills and the caller reads right after to add a row. A grid click reloads
 * that file into the shared m_objChilkatMail, which later answers the preview's attachment
 * requests.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using Chilkat;//Email Object that Handles .eml || .mime files

namespace EMLViewer
{
	public partial class MailField : UserControl
	{
        #region Declaration
		/// <summary>
		/// Static logger shared by all instances. Each catch in this class writes the message and
		/// the stack trace here and rethrows nothing, so failures show only in the log.
		/// </summary>
		public static log4net.ILog m_objLog4Net = log4net.LogManager.GetLogger("MailField");

		/// <summary>
		/// numAttachments and m_FileSize are outputs of getMailsFromDirectory. The worker loops
		/// read them right after each call to fill a row, so they only ever hold the last file's
		/// values.
		/// </summary>
		int numAttachments = 0;
		int numEmbededAttachments = 0;
		int m_FileSize = 0;
        int m_intMailCount = 0;

		/// <summary>
		/// Set to the file name without its directory just before each row is added.
		/// </summary>
		string EmlFileName = string.Empty;

        /// <summary>
        /// The root folder, built from the dialog's path in getDirectory. The worker,
        /// FillWalkDirectoryTree's first call and MailField_Completed all start from it.
        /// </summary>
        System.IO.DirectoryInfo m_DirectoryInfo;

		/// <summary>
		/// Written by ProcessHTMLforInlineImage and read by ShowInlineImages to build replacement
		/// paths, so ShowInlineImages depends on being called after it.
		/// </summary>
		string f_strPathToSave = string.Empty;
		string strFolderPath = string.Empty;
		/// <summary>
		/// Header values of the file being read. getMailsFromDirectory resets them first, so a file
		/// that fails keeps none of the previous file's values.
		/// </summary>
		string strTo = string.Empty;
		string strCc = string.Empty;
		string strFrom = string.Empty;
		string strDate = string.Empty;
		string strSubject = string.Empty;
		string m_strFilePath = string.Empty;
		string AttachmentNames = string.Empty;
		string EmbededAttachmentNames = string.Empty;
        /// <summary>
        /// Taken from the matching folder row and passed to the paging control as the folder's
        /// display name.
        /// </summary>
        string m_strCurrentFolderName = string.Empty;

		List<string> list = new List<string>();
        List<string> m_list = new List<string>();

        /// <summary>
        /// The mail currently previewed. getFileBodyFromPath reloads it for each preview, and
        /// f_objMailControl_AttachData later reads attachments from it, so attachment requests
        /// always refer to the mail shown last.
        /// </summary>
        Email m_objChilkatMail = new Email();
        /// <summary>
        /// The grid for the selected folder, replaced on each ShowEmlInDataGrid. Its grid handlers
        /// read this field, so they act on the newest control.
        /// </summary>
        PrinoVex.Gadgets.PagingControl m_objPagingCntrl = null;
        public delegate void onCompletion();
        /// <summary>
        /// Raised by the worker at the end of DoWork, on the worker thread, not the UI thread.
        /// </summary>
        public event onCompletion Completed;

        /// <summary>
        /// The .eml files lying directly in the root folder. Subfolder files are read separately.
        /// </summary>
        FileInfo[] parentDirectoryFiles = null;

        TreeNode m_objTreeNode;
		TreeNode subNode;

        TreeNode m_objRootNode = new TreeNode();

        /// <summary>
        /// One row per folder: random ID, name and full path. DisplayFirstMailInParentFolder finds
        /// a folder's ID by matching the path column against a tree node's Tag.
        /// </summary>
        DataTable m_FolderTable = new DataTable();
        /// <summary>
        /// One row per .eml file, tagged with its folder's ID. ShowEmlInDataGrid filters this table
        /// by that ID.
        /// </summary>
        DataTable m_FileTable = new DataTable();

        PrinoVex.UIFramework.PreviewDetails m_objPrevDetails = null;

		ArrayList m_objArrayList = new ArrayList();

        /// <summary>
        /// Source of folder IDs. Next returns a value from 0 up to int.MaxValue - 1, so the ID
        /// still parses with int.Parse although it is stored in an Int64 column.
        /// </summary>
        Random m_objRandom = new Random();

        /// <summary>
        /// A single property object reused for every preview. displayMailToWeb overwrites all its
        /// fields, and ShowInlineImages then edits StrBody in place.
        /// </summary>
        MailPreview.MailProperty f_objMailProp = new MailPreview.MailProperty();

        /// <summary>
        /// Strips script and other active content from a mail body before the preview shows it.
        /// "cid:" stays allowed, so inline images can still be pointed at their saved files, and
        /// "mailto:" links stay beside http and https ones.
        /// </summary>
        Ganss.Xss.HtmlSanitizer m_objHtmlSanitizer = new Ganss.Xss.HtmlSanitizer { AllowedSchemes = { "cid", "mailto" } };
        #endregion

		public MailField(FolderBrowserDialog f_objfbd)
		{
			try
			{
				// SelectedPath is read before anything else. An empty path makes the DirectoryInfo
				// constructor in getDirectory throw, which leaves an empty tree and a null
				// m_DirectoryInfo.
				strFolderPath = f_objfbd.SelectedPath;
				// Must run before getDirectory, which adds nodes to the DirectoryTreeView created
				// here.
				InitializeComponent();
				log4net.Config.XmlConfigurator.Configure();
				// Only the tree is built now. Mail files are read later, when Load starts the
				// background worker.
				getDirectory();
			}
			catch (Exception ex)
			{
				m_objLog4Net.Error("MailField [Constructor] :: " + ex.Message);
				m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
			}
		}

        /// <summary>
        /// Will Create Temporary Data Table to Store all Folder Data If new Mail Found.
        /// </summary>
        public void CreateFolderTable()
        { 
            try
            {
                // The worker calls this once. A second call would throw on the duplicate column
                // name, and the catch would log it and leave the existing columns.
                m_FolderTable.Columns.Add("FolderID", typeof(Int64));
                m_FolderTable.Columns.Add("FolderName", typeof(string)); 
                m_FolderTable.Columns.Add("FolderPath", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField->CreateFolderTable() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Will create Temporary Data Table to Store All Mail Data in all Folder with Folder ID
        /// </summary>
        public void CreateFileTable()
        {
            try
            {
                // The column order must match the positional Rows.Add calls in the worker and in
                // FillWalkDirectoryTree. ShowEmlInDataGrid rebuilds the same schema for display.
                m_FileTable.Columns.Add("FolderID", typeof(int));
                m_FileTable.Columns.Add("FileName", typeof(string));
                m_FileTable.Columns.Add("Subject", typeof(string));
                m_FileTable.Columns.Add("MailFrom", typeof(string));
                m_FileTable.Columns.Add("To", typeof(string));
                m_FileTable.Columns.Add("Cc", typeof(string));
                m_FileTable.Columns.Add("Size", typeof(float));
                m_FileTable.Columns.Add("AttachmentCount", typeof(int));
                m_FileTable.Columns.Add("FilePath", typeof(string));
                m_FileTable.Columns.Add("AttachmentName", typeof(string));
                m_FileTable.Columns.Add("MailDate", typeof(string));
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> CreateFileTable :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }

        public void getDirectory()
        {
            try
            {
                // The root node's Tag is its full path. The click handler looks a folder up by
                // this Tag, so it must equal the FullName stored in m_FolderTable.
                m_DirectoryInfo = new DirectoryInfo(strFolderPath);
                // The folder's own name, as its subfolders show theirs: "C:\Mail\Inbox.old" shows
                // as "Inbox.old" and a drive root as "C:\".
                m_objTreeNode = new TreeNode(m_DirectoryInfo.Name);
                
                m_objTreeNode.Tag = m_DirectoryInfo.FullName;

                // Index 0 is the only image in imageList1, and the tree's defaults also use it, so
                // every node shows the same icon.
                m_objTreeNode.ImageIndex = 0;

                DirectoryTreeView.Nodes.Add(m_objTreeNode);
                
                // Walk the tree.
                WalkDirectoryTree(m_DirectoryInfo, m_objTreeNode);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> getDirectory():: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }
		// Add a tree node for every directory below the directory passed in, recursively.
		public void WalkDirectoryTree(DirectoryInfo p_DirectoryInfo, TreeNode p_objTreeNode)
		{
            DirectoryInfo[] subDirs = null;
			try
			{
                // An unreadable folder makes GetDirectories throw. The catch logs it and the
                // folder shows no children, while its siblings go on, because each recursive call
                // has its own catch.
                subDirs = p_DirectoryInfo.GetDirectories();

                ///Now find all the subdirectories under this directory.
                foreach (DirectoryInfo dirInfo in subDirs)
                {
                    subNode = new TreeNode(dirInfo.Name);

                    subNode.Tag = dirInfo.FullName;

                    p_objTreeNode.Nodes.Add(subNode);
                    // Expands every node added so far under this parent, so the finished tree is
                    // fully expanded.
                    p_objTreeNode.ExpandAll();

                    // The recursion depth equals the nesting depth of the folders.
                    WalkDirectoryTree(dirInfo, subNode);
                }
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> WalkDirectoryTree() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
		}

		/// <summary>
		/// Returns nothing. Results are left in the shared fields, and the worker reads them
		/// straight after the call to build the file's row.
		/// </summary>
		public void getMailsFromDirectory(string p_EmlFile)
		{
			try
			{
				// A file that fails to load gets a blank row, not the previous mail's values.
				strSubject = strFrom = strTo = strCc = strDate = AttachmentNames = string.Empty;
				m_FileSize = numAttachments = 0;

				Email email = new Email();
				// On a failed load the method returns with blank values. The caller still adds a
				// row holding only the file name and the path.
				bool bLoaded = email.LoadEml(p_EmlFile);

				if (!bLoaded)
				{
					return;
				}

				// The date is converted to local time and stored as text in the default culture's
				// format.
				strDate = email.EmailDate.ToLocalTime().ToString();
				// Integer division truncates: 1,536 gives 1, and anything under 1,024 gives 0.
				m_FileSize = email.Size/1024;

				int numTo = email.NumTo;
				strTo = string.Empty;
				if (numTo > 0)
				{
					// For recipients "a@x" and "b@y" the loop builds "a@x; b@y; ". Trimming
					// whitespace and then ';' from the end leaves "a@x; b@y".
					for (int i = 0; i <= (numTo - 1); i++)
					{
						strTo = strTo + email.GetTo(i) + "; ";
					}

					if (strTo != null)
					{
						strTo = strTo.TrimStart(';');
						strTo = strTo.TrimStart();
						strTo = strTo.TrimEnd();
						strTo = strTo.TrimEnd(';');
					}
				}

				int numCC = email.NumCC;
				strCc = string.Empty;
				if (numCC > 0)
				{
					for (int i = 0; i <= (numCC - 1); i++)
					{
						strCc = strCc + email.GetCC(i) + "; ";
					}

					if (strCc != null)
					{
						strCc = strCc.TrimStart(';');
						strCc = strCc.TrimStart();
						strCc = strCc.TrimEnd();
						strCc = strCc.TrimEnd(';');
					}
				}

				// GetFrom
				strFrom = email.From;

				// GetSubject
				strSubject = email.Subject;

				// Counts only regular attachments. Attached messages are later added to the name
				// list but never to this count.
				numAttachments = email.NumAttachments;
				AttachmentNames = string.Empty;

				if (numAttachments > 0)
				{
					for (int i = 0; i <= (numAttachments - 1); i++)
					{
						try
						{
							// A name that fails to load is logged and skipped, and the remaining
							// names are still listed.
							AttachmentNames = AttachmentNames + email.GetAttachmentFilename(i) + ", ";
						}
						catch(Exception ex)
						{
							m_objLog4Net.Error("MailField -> getMailsFromDirectory :: " + ex.Message);
							m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
						}
					}

					if (AttachmentNames != null)
					{
						AttachmentNames = AttachmentNames.TrimStart(',');
						AttachmentNames = AttachmentNames.TrimStart();
						AttachmentNames = AttachmentNames.TrimEnd();
						AttachmentNames = AttachmentNames.TrimEnd(',');
					}
				}

				// Loads the same file a second time into its own Email object to list the attached
				// messages.
				string EmbededAttchName = getEmbeddedAttach(p_EmlFile);

                // "a.pdf" plus "msg.eml" gives "a.pdf, msg.eml". If either list is empty, no
                // separator is added.
                AttachmentNames += (AttachmentNames != string.Empty && EmbededAttchName != string.Empty ? ", " : string.Empty) + EmbededAttchName;
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> getMailsFromDirectory() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                

            }
		}

		/// <summary>
		/// Returns the attached messages' file names joined by ", ", or an empty string when there
		/// are none.
		/// </summary>
		private string getEmbeddedAttach(string p_EmlFile) //Get EmbedAttachmentName      
		{
			Email email = new Email();
			string strEmbedAttchName = string.Empty;

            email.LoadEml(p_EmlFile);

			try
			{                
				int numAttchMesg = 0;
				numAttchMesg = email.NumAttachedMessages;
                
                if (numAttchMesg > 0)
				{
					for (int i = 0; i <= (numAttchMesg - 1); i++)
					{
						try
						{
                            email.GetAttachedMessage(i);
                            string tmpstr = email.GetAttachedMessageFilename(i);

							// Each name gets a trailing ", ". The trims below remove the last one,
							// the same way as for the To list.
							strEmbedAttchName = strEmbedAttchName + tmpstr + ", ";
						}
						catch (Exception ex)
						{
                            m_objLog4Net.Error("MailField -> getEmbeddedAttach :: " + ex.Message);
                            m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                           
                        }
                    }
					if (strEmbedAttchName != null)
					{
						strEmbedAttchName = strEmbedAttchName.TrimStart(',');
						strEmbedAttchName = strEmbedAttchName.TrimStart();
						strEmbedAttchName = strEmbedAttchName.TrimEnd();
						strEmbedAttchName = strEmbedAttchName.TrimEnd(',');
					}
				}
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> getEmbeddedAttach() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
            return strEmbedAttchName;
		}

		/// <summary>
		/// Loads the file into the shared m_objChilkatMail, so afterwards its body and attachment
		/// methods describe this file. The steps below set each existing body back through the
		/// object's setters with the same text.
		/// </summary>
		public void getFileBodyFromPath(string p_EmlFile)
		{
			try
			{
                bool bLoaded = m_objChilkatMail.LoadEml(p_EmlFile);
				if (!bLoaded)
				{
					return;
				}
                
				// With both parts present, each part is re-added as an alternative body. With only
				// one part present, it is set directly.
				if (m_objChilkatMail.HasPlainTextBody())
				{
					string body = m_objChilkatMail.GetPlainTextBody();

					if (m_objChilkatMail.HasHtmlBody())
					{
                        m_objChilkatMail.AddPlainTextAlternativeBody(body);
					}
					else
					{
                        m_objChilkatMail.Body = body;
                        m_objChilkatMail.GetPlainTextBody();
					}
				}

				if (m_objChilkatMail.HasHtmlBody())
				{
					string body = m_objChilkatMail.GetHtmlBody();

					if (m_objChilkatMail.HasPlainTextBody())
					{
						m_objChilkatMail.AddHtmlAlternativeBody(body);
					}
					else
					{
						m_objChilkatMail.SetHtmlBody(body);
					}
				}
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> getFileBodyFromPath() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
		}

		#region Thread
		/// <summary>
		/// Runs on the worker thread. The tables are created first, then the root's row and files,
		/// then all subfolders, and only then Completed. The UI lookup therefore finds every row.
		/// </summary>
		private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
                CreateFolderTable();
                CreateFileTable();

                Int64 intFolderID = 0;

                try
                {
                    intFolderID = m_objRandom.Next();
                }
                catch (Exception ex)
                {
                    m_objLog4Net.Error("MailField -> FolderIDCreation():: " + ex.Message);
                    m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                }

                // Column order is ID, name, full path. The path must equal the root tree node's
                // Tag for the lookup to match.
                m_FolderTable.Rows.Add(intFolderID, m_DirectoryInfo.Name, m_DirectoryInfo.FullName);

                // Not recursive; subfolders are read by FillWalkDirectoryTree. A three-letter
                // extension pattern also matches longer extensions that begin with it, such as
                // .emlx. Such files may fail to load and get blank rows.
                parentDirectoryFiles = m_DirectoryInfo.GetFiles("*.eml");
				foreach (FileInfo fi in parentDirectoryFiles)
				{
					try
					{
						string FilePath = fi.FullName; 

						EmlFileName = fi.Name;

						getMailsFromDirectory(FilePath);

                        // Values follow CreateFileTable's column order. The attachment count is
                        // passed as a string and converted to the int column.
                        m_FileTable.Rows.Add(intFolderID,EmlFileName, strSubject, strFrom, strTo, strCc, m_FileSize, numAttachments.ToString(), FilePath, AttachmentNames, strDate);
                      
                        // Will Fill Data in a Temporary DataTable.
					}
					catch (Exception ex)
					{
                        m_objLog4Net.Error("MailField -> backgroundWorker1_DoWork() :: " + ex.Message);
                        m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                    }
                }

                FillWalkDirectoryTree(m_DirectoryInfo, m_objTreeNode);

                // MailField_Load subscribes before starting the worker, so the handler is attached
                // by the time this runs.
                if (Completed != null)
                {
                    Completed();
                }
            }
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> backgroundWorker1_DoWork() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
			}
		}

        /// <summary>
        /// Will Display first Mail in TreeNode , If TreeNode is ParentNode Node . If New TreeNode is Child Node than populate MailList.
        /// </summary>
        /// <param name="p_FolderPath"></param>
        private void DisplayFirstMailInParentFolder(string p_FolderPath)
        {
            try
            {
                // Scans every folder row. Column 2 is the path, 0 the ID and 1 the name. The
                // string comparison is exact and case-sensitive.
                foreach (DataRow tmpRow in m_FolderTable.Rows)
                {
                    try
                    {
                        if (tmpRow[2].Equals(p_FolderPath)) // This Condition will be True Only When We Select New Node in TreeView
                        {
                            int intFolderId = 0;

                            // The Int64 value parses as int because it came from Random.Next.
                            intFolderId = int.Parse(tmpRow[0].ToString());

                            m_strCurrentFolderName = tmpRow[1].ToString();

                            ShowEmlInDataGrid(intFolderId);
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("MailField -> DisplayFirstMailInParentFolder() :: " + ex.Message);
                        m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> DisplayFirstMailInParentFolder() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }
        // This function Is used To Fill Data Table for node other than parent node.
        public void FillWalkDirectoryTree(DirectoryInfo p_DirectoryInfo, TreeNode p_objTreeNode)
		{
            FileInfo[] objFI = null;
            DirectoryInfo[] subDirs = null;

			try
			{
                // Each subfolder gets its own random ID row and then its file rows before
                // recursing. The rows depend only on the DirectoryInfo, never on the TreeNode
                // argument.
                subDirs = p_DirectoryInfo.GetDirectories();

                foreach (DirectoryInfo dirInfo in subDirs)
                {
                    Int64 intFolderID = 0;

                    try
                    {
                        intFolderID = m_objRandom.Next();
                    }
                    catch (Exception ex)
                    {
                        m_objLog4Net.Error("MailField -> FolderIDCreation():: " + ex.Message);
                        m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                    }

                    m_FolderTable.Rows.Add(intFolderID, dirInfo.Name, dirInfo.FullName);

                    try
                    {
                        // Only DirectoryNotFoundException is caught here. Other exceptions reach
                        // the outer catch, which ends the loop for this level.
                        objFI = dirInfo.GetFiles("*.eml");
                        foreach (FileInfo fi in objFI)
                        {
                            try
                            {
                                string FilePath = fi.FullName;

                                EmlFileName = fi.Name;

                                getMailsFromDirectory(FilePath);

                                m_FileTable.Rows.Add(intFolderID, EmlFileName, strSubject, strFrom, strTo, strCc, m_FileSize, numAttachments.ToString(), FilePath, AttachmentNames, strDate);
                            }
                            catch (Exception ex)
                            {
                                m_objLog4Net.Error("MailField -> backgroundWorker1_DoWork() :: " + ex.Message);
                                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                            }
                        }
                    }
                    catch (DirectoryNotFoundException ex)
                    {
                        m_objLog4Net.Error("MailField -> backgroundWorker1_DoWork() :: " + ex.Message);
                        m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                    }

                    FillWalkDirectoryTree(dirInfo, subNode);
                }
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> backgroundWorker1_DoWork() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);

			}
		}
		
        void MailField_Load(object sender, EventArgs e)
		{
			try
			{
                // Subscribes before RunWorkerAsync, so Completed can't be raised with no handler
                // attached.
                Completed += new onCompletion(MailField_Completed);
                backgroundWorker1.RunWorkerAsync();		
                // The modal Processing dialog pumps the worker's Invoke until MailField_Completed
                // disposes it.
                startProc();
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> MailField_Load() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
		}

        /// <summary>
        /// First called on the worker thread. Invoke re-enters this method on the UI thread and
        /// blocks the worker until that run returns.
        /// </summary>
        private void MailField_Completed()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new onCompletion(MailField_Completed));
                }
                else
                {                    
                    Message.ObjProcessing.Dispose();
                    panelPagingControll.BackgroundImage = Properties.Resources.preview;
                    // Shows the root folder. Its row was added first by the worker, so the lookup
                    // finds it.
                    DisplayFirstMailInParentFolder(m_DirectoryInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> MailField_Load() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }
		#endregion
        
        void DirectoryTreeView_NodeMouseClick_1(object sender, TreeNodeMouseClickEventArgs e)
		{
            panelEmlList.Visible = true;
            // Copies the controls into an ArrayList first, because disposing a control removes it
            // from its parent's collection. Enumerating the live collection would then break.
            foreach (Control objOld in new ArrayList(panelPagingControll.Controls)) objOld.Dispose();
            panelPagingControll.Controls.Clear();

			try
			{
				// The Tag holds the folder's full path, set in getDirectory or WalkDirectoryTree.
				string FolderPath = e.Node.Tag.ToString();

                // The split container stays hidden while the grid and preview are rebuilt, and is
                // shown again afterwards.
                splitContainer1.Visible = false;

                DisplayFirstMailInParentFolder(FolderPath);

                splitContainer1.Visible = true;
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> DirectoryTreeView_NodeMouseClick_1() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Copies the folder's rows into a fresh table with the same schema. It then renames three
        /// columns for display, wraps the table in a new paging control and previews the first row
        /// when there is one.
        /// </summary>
        public void ShowEmlInDataGrid(int p_FolderID)
        {
            try
            {
                DataTable dt = new DataTable();

                dt.Columns.Add("FolderID", typeof(int));
                dt.Columns.Add("FileName", typeof(string));
                dt.Columns.Add("Subject", typeof(string));
                dt.Columns.Add("MailFrom", typeof(string));
                dt.Columns.Add("To", typeof(string));
                dt.Columns.Add("Cc", typeof(string));
                dt.Columns.Add("Size", typeof(float));
                dt.Columns.Add("AttachmentCount", typeof(int));
                dt.Columns.Add("FilePath", typeof(string));
                dt.Columns.Add("AttachmentName", typeof(string));
                dt.Columns.Add("MailDate", typeof(string));

                // For ID 12345 the filter reads "FolderID = '12345'", and the quoted value is
                // compared against the int column.
                DataRow[] tmpSelected = m_FileTable.Select("FolderID = '" + p_FolderID + "'");

                if (tmpSelected != null)
                {
                    foreach (DataRow dr in tmpSelected)
                    {
                        try
                        {
                            dt.Rows.Add(dr["FolderID"], dr["FileName"], dr["Subject"], dr["MailFrom"], dr["To"], dr["Cc"], dr["Size"], dr["AttachmentCount"], dr["FilePath"], dr["AttachmentName"], dr["MailDate"]);
                        }
                        catch (Exception ex)
                        {
                            m_objLog4Net.Error("MailField -> ShowEmlInDataGrid() :: " + ex.Message);
                            m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                        }
                    }

                    // displayMailToWeb reads the "From" cell by its new name, so this rename is
                    // required. The hidden columns keep their original names.
                    dt.Columns["MailFrom"].ColumnName = "From";
                    dt.Columns["Size"].ColumnName = "Size(KB)";
                    dt.Columns["FileName"].ColumnName = "File Name";

                    m_objPagingCntrl = new PrinoVex.Gadgets.PagingControl(dt, 10,m_strCurrentFolderName);

                    // The grid handlers are attached to each new paging control. The old control
                    // is disposed below.
                    m_objPagingCntrl.DataGrid.Click += new EventHandler(DataGrid_Click);
                    m_objPagingCntrl.DataGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataGrid_DataBindingComplete);

                    m_objPagingCntrl.DataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                    m_objPagingCntrl.DataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    m_objPagingCntrl.DataGrid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                    m_objPagingCntrl.DataGrid.Visible = true;
                    m_objPagingCntrl.Dock = DockStyle.Fill;
                    m_objPagingCntrl.DataGrid.Dock = DockStyle.Fill;
                    m_intMailCount = m_objPagingCntrl.DataGrid.RowCount;
                    // Disposes the previous paging control, copying the collection for the same
                    // reason as in the click handler.
                    foreach (Control objOld in new ArrayList(panelMainGrid.Controls)) objOld.Dispose();
                    panelMainGrid.Controls.Clear();
                    panelMainGrid.Controls.Add(m_objPagingCntrl);

                    DataGridViewRow objSelectedRow = null;

                    // A non-empty folder previews its first row. An empty one hides the preview
                    // and selects the root node.
                    if (m_objPagingCntrl.DataGrid.RowCount > 0)
                    {
                        splitContainer1.Visible = false;
                        objSelectedRow = m_objPagingCntrl.DataGrid.Rows[0];
                        displayMailToWeb(objSelectedRow);

                        splitContainer1.Visible = true;
                        panelPagingControll.Visible = true;
                    }
                    else
                    {
                        panelPagingControll.Visible = false;
                        splitContainer1.Visible = true;
                        // Nodes[0] is the root node that getDirectory added.
                        DirectoryTreeView.SelectedNode = DirectoryTreeView.Nodes[0];
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> ShowEmlInDataGrid() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }

        void DataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                // Hidden columns still exist. displayMailToWeb reads FilePath, AttachmentName and
                // MailDate from them.
                m_objPagingCntrl.DataGrid.Columns["FilePath"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["AttachmentName"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["AttachmentCount"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["FolderID"].Visible = false;
                m_objPagingCntrl.DataGrid.Columns["MailDate"].Visible = false;
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> DataGrid_DataBindingComplete() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }

        void DataGrid_Click(object sender, EventArgs e)
        {
            DataGridViewRow objSelectedRow = null;

			try
			{
                // Disposes the old preview before building the new one, so only one preview
                // control is ever held.
                foreach (Control objOld in new ArrayList(panelPagingControll.Controls)) objOld.Dispose();
                panelPagingControll.Controls.Clear();

                if (m_objPagingCntrl.DataGrid.RowCount > 0)
                {
                    panelPagingControll.Visible = true;
                    // Previews the grid's first selected row.
                    objSelectedRow = m_objPagingCntrl.DataGrid.SelectedRows[0];

                    displayMailToWeb(objSelectedRow);
                }
                else
                {
                    panelPagingControll.Visible = false;
                }
            }
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> DataGrid_Click() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
		}

        /// <summary>
        /// Keeps the dialog in Message.ObjProcessing so MailField_Completed can dispose it.
        /// ShowDialog blocks the Load handler until then.
        /// </summary>
        private static void startProc()
        {
            try
            {
                Message.ObjProcessing = new Processing();
                Message.ObjProcessing.ShowDialog();
            }
            catch (Exception E)
            {
                m_objLog4Net.Error("MailField -> startProc() :: " + E.Message);
                m_objLog4Net.Error("StackStrace :: " + E.StackTrace);
            }
        }

        /// <summary>
        /// Reads the header cells, loads the file, takes the HTML body or else the plain Body, and
        /// sanitizes it. Then it rewrites cid references and swaps in a new preview control. The
        /// local paths are inserted after sanitizing.
        /// </summary>
        internal void displayMailToWeb(DataGridViewRow f_objSelectedRow)
        {
            string f_strPath = String.Empty;

			try
			{
                MailPreview.MailControl tmpMail = new MailPreview.MailControl();

                // The preview's attachment requests are answered from m_objChilkatMail, which is
                // the mail loaded below.
                tmpMail.AttachData += new MailPreview.MailControl.GetAttachmentData(f_objMailControl_AttachData);
                panelPagingControll.Visible = false;
				f_strPath = f_objSelectedRow.Cells["FilePath"].Value.ToString();
				f_objMailProp.StrSubject = f_objSelectedRow.Cells["Subject"].Value.ToString();
				f_objMailProp.StrTo = f_objSelectedRow.Cells["To"].Value.ToString();
				f_objMailProp.StrFrom = f_objSelectedRow.Cells["From"].Value.ToString();
				f_objMailProp.StrCc = f_objSelectedRow.Cells["Cc"].Value.ToString();
				f_objMailProp.StrAttachment = f_objSelectedRow.Cells["AttachmentName"].Value.ToString();
				f_objMailProp.StrDate = f_objSelectedRow.Cells["MailDate"].Value.ToString();

				getFileBodyFromPath(f_strPath);

                // HTML Format in Email
				if (m_objChilkatMail.HasHtmlBody())
				{
					f_objMailProp.StrBody = m_objChilkatMail.GetHtmlBody();
				}
                else // Text Format in Email
				{
					// A plain-text body is passed through the HTML sanitizer as well.
					f_objMailProp.StrBody = m_objChilkatMail.Body;
				}
				f_objMailProp.StrBody = m_objHtmlSanitizer.Sanitize(f_objMailProp.StrBody);

                // Must follow the sanitize step. It edits f_objMailProp.StrBody, so running it
                // earlier would be overwritten.
                ProcessHTMLforInlineImage();
               
                tmpMail.Dock = DockStyle.Fill;
                foreach (Control objOld in new ArrayList(panelPagingControll.Controls)) objOld.Dispose();
                panelPagingControll.Controls.Clear();
                panelPagingControll.Controls.Add(tmpMail);
              
                // Message.ObjMailControl holds the current preview, and AssignValues hands it the
                // filled property object.
                Message.ObjMailControl = tmpMail;                
                Message.ObjMailControl.AssignValues(f_objMailProp);
                panelPagingControll.Visible = true;
            }
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> displayMailToWeb() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Matches the requested name case-insensitively, trimming only the request: " Report.PDF "
        /// matches "report.pdf". Attached messages are searched first and give their full MIME
        /// bytes. Regular attachments give their raw data. No match returns null.
        /// </summary>
        private byte[] f_objMailControl_AttachData(string data) // To Preview the AttachMent , Attachment is passed that has to be parsed.
        {
            byte[] returnResult = null;
           
			try
			{
				int numAttchMesg = 0;
				string strMesgName = String.Empty;

				numAttchMesg = m_objChilkatMail.NumAttachedMessages;
                
				if (numAttchMesg > 0)
				{
					Email objTmpEmbededMsg = new Email();
					for (int i = 0; i <= (numAttchMesg - 1); i++)
					{
						try
						{
							strMesgName = m_objChilkatMail.GetAttachedMessageFilename(i);
                            
							if (data.ToLower().Trim() == strMesgName.ToLower())
							{
								objTmpEmbededMsg = m_objChilkatMail.GetAttachedMessage(i);
								returnResult = objTmpEmbededMsg.GetMimeBinary();
                                return returnResult;
							}

						}
						catch (Exception ex)
						{
                            m_objLog4Net.Error("MailField -> getMailsFromDirectory :: " + ex.Message);
                            m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                        }                        
					}
				}

				// This local count shadows the field, so the field keeps the value used for the
				// grid row.
				int numAttachments = m_objChilkatMail.NumAttachments;
				string strName = String.Empty;

				if (numAttachments > 0)
				{
					for (int i = 0; i <= (numAttachments - 1); i++)
					{
						try
						{
							strName = m_objChilkatMail.GetAttachmentFilename(i);

							if (data.ToLower().Trim() == strName.ToLower())
							{
								returnResult = m_objChilkatMail.GetAttachmentData(i);
								break;
							}

						}
						catch (Exception ex)
						{
                            m_objLog4Net.Error("MailField -> getMailsFromDirectory :: " + ex.Message);
                            m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                        }
					}
				}
			}
			catch (Exception ex)
			{
                m_objLog4Net.Error("MailField -> f_objMailControl_AttachData() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
            return returnResult;
        }

		/// <summary>
		/// Saves each related item of the current mail to a folder on the startup drive's root. It
		/// then rewrites the body's matching cid references to point at the saved files.
		/// </summary>
		internal void ProcessHTMLforInlineImage()
		{
            try
            {
                int numRelItem = 0;
                numRelItem = m_objChilkatMail.NumRelatedItems;

                string strContentID = string.Empty;
                string strFilename = string.Empty;

                //Will store Related files in Temp Folder on the root of the application's drive
                f_strPathToSave = Path.GetPathRoot(Application.StartupPath);
                // For a startup path of "C:\Apps\Viewer", GetPathRoot gives "C:\" and the save
                // folder becomes "C:\InTemp\".
                f_strPathToSave = f_strPathToSave + "InTemp" + "\\";

                if (numRelItem > 0)
                {
                    for (int i = 0; i <= (numRelItem - 1); i++)
                    {
                        try
                        {
                            m_objChilkatMail.SaveRelatedItem(i, f_strPathToSave);
                            strFilename = m_objChilkatMail.GetRelatedFilename(i);
                            strContentID = m_objChilkatMail.GetRelatedContentID(i);
                            // Only items that have a content ID are rewritten in the body.
                            if (strContentID != null)
                                ShowInlineImages(strContentID, strFilename);
                        }
                        catch (Exception ex)
                        {
                            m_objLog4Net.Error("MailField -> GetContentID() :: " + ex.Message);
                            m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> GetContentID() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
		}
        /// <summary>
        /// This function is use Replace String in HTML Called "State.cid.jpg" 
        /// to FilePath, where it is stored on local machine and then it will be gone throug Webbrowser to load file.
        /// The Replaced String will look like  "Drive:\InTemp\State.cid.jpg" and is called Replace String.
        /// </summary>
        /// <param name="p_strContentID">Content ID of the related item.</param>
        /// <param name="p_strAttchName">File Name of the saved related item.</param>
        internal void ShowInlineImages(string p_strContentID,string p_strAttchName)
		{
            try
            {
                // A content ID "img1@x" and the file "logo.png" turn "cid:img1@x" into
                // "C:\InTemp\logo.png". Replace is ordinal and case-sensitive, so "CID:img1@x"
                // stays as it is.
                string strReplaceString = f_strPathToSave + p_strAttchName;

                // This will modify the HTML Format in Email.
                f_objMailProp.StrBody = f_objMailProp.StrBody.Replace("cid:" + p_strContentID, strReplaceString);
            }
            catch (Exception ex)
            {
                m_objLog4Net.Error("MailField -> ShowInlineImages() :: " + ex.Message);
                m_objLog4Net.Error("StackStrace :: " + ex.StackTrace);
            }
        }
    }
}
