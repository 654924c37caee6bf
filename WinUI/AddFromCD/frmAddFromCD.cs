/*
 * A dialog that lists the files a CD holds in its bibles, commentaries and references folders and
 * installs a chosen one into the application's folders. On load it queries WMI for CD drives,
 * fills the drive list and calls LoadList, which rebuilds the tree from the selected drive's root.
 * Each file node's Tag carries its full CD path; tv_AfterSelect reads it to fill the name and
 * description panel, and btnAdd_Click copies it and unzips .zip files. On close, .zip files left
 * in the three local folders under the startup path are deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;

namespace WinUI.AddFromCD
{
    public class frmAddFromCD : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds three fixed root nodes created in InitializeComponent, reached by index 0, 1 and 2
		/// in LoadList and by their text in tv_AfterSelect; it stays disabled until LoadList finds
		/// the CD.
		/// </summary>
		private System.Windows.Forms.TreeView tv;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// A DropDownList whose Text, the selected drive, is the base path LoadList combines with
		/// each folder name.
		/// </summary>
		private System.Windows.Forms.ComboBox cboDrives;
		private System.Windows.Forms.ImageList ilNavigate;
		private Janus.Windows.EditControls.UIGroupBox gpCommands;
		private Janus.Windows.EditControls.UIButton btnAdd;
		/// <summary>
		/// Hidden when the application flavour is FreeForDVD.
		/// </summary>
		private Janus.Windows.EditControls.UIButton btnFree;
		private Janus.Windows.EditControls.UIButton btnRefresh;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtDescription;
		private System.ComponentModel.IContainer components;
        
		public frmAddFromCD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
        
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        /// <summary>
        /// The drive list must be filled and an item selected before LoadList runs, because
        /// LoadList reads cboDrives.Text.
        /// </summary>
        private void frmAddFromCD_Load(object sender, System.EventArgs e)
        {
            this.gpCommands.VisualStyle = Core.Common.Preferences.Instance.PanelVisualStyle;
            if (Core.Common.Preferences.Instance.AppFlavour == Core.Common.ApplicationFlavour.FreeForDVD)
            {
                this.btnFree.Visible = false;
            }
            try
            {
                // DriveType 5 selects CD drives. Each result's DriveType is parsed and checked
                // again before its Name is added to the list.
                using (ManagementObjectSearcher q = new ManagementObjectSearcher("SELECT * From Win32_LogicalDisk  where DriveType=5"))
                using (ManagementObjectCollection qs = q.Get())
                foreach (ManagementObject mgmtObject in qs)
                    using (mgmtObject)
                    if (Int32.Parse(mgmtObject["DriveType"].ToString()) == 5)
                        this.cboDrives.Items.Add(mgmtObject["Name"].ToString());
            }
            catch
            {
                // Any exception from the WMI query falls back to four fixed drive letters, so
                // after a failed query the list is never empty.
                this.cboDrives.Items.Add("d:\\");
                this.cboDrives.Items.Add("e:\\");
                this.cboDrives.Items.Add("f:\\");
                this.cboDrives.Items.Add("g:\\");
            }

            // Only a successful query that finds no CD drive reaches this. The form stays open
            // with the tree disabled, and LoadList is never called.
            if (this.cboDrives.Items.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "You have no CD Drives on your PC.");
                return;
            }

            // Setting the index also sets cboDrives.Text, which LoadList uses as its path.
            this.cboDrives.SelectedIndex = 0;

            this.LoadList();
            // Lines are off in both branches; the preference only switches the plus/minus glyphs
            // and root lines.
            if (Core.Common.Preferences.Instance.ShowPlusMinusInTreeviews == true)
            {
                this.tv.ShowLines = false;
                this.tv.ShowPlusMinus = true;
                this.tv.ShowRootLines = true;
            }
            else
            {
                this.tv.ShowLines = false;
                this.tv.ShowPlusMinus = false;
                this.tv.ShowRootLines = false;
            }

            this.tv.Select();
        }

        /// <summary>
        /// Runs the same cleanup for bibles, commentaries and references under the startup path,
        /// where btnAdd_Click extracts zips and leaves them behind.
        /// </summary>
        private void frmAddFromCD_Closing(object sender, CancelEventArgs e)
        {
            // remove any downloaded zip files
            string directory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "bibles");
            string[] files;
            files = System.IO.Directory.GetFiles(directory, "*.zip");
            foreach (string file in files)
            {
                try
                {
                    // File.Delete fails on a read-only file, so the attribute is cleared first. An
                    // error on one file is ignored so the remaining files are still tried.
                    System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(file);
                }
                catch{}
            }
            
            // remove any downloaded zip files
            directory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "commentaries");
            files = System.IO.Directory.GetFiles(directory, "*.zip");
            foreach (string file in files)
            {
                try
                {
                    System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(file);
                }
                catch { }
            }

            // remove any downloaded zip files
            directory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "references");
            files = System.IO.Directory.GetFiles(directory, "*.zip");
            foreach (string file in files)
            {
                try
                {
                    System.IO.File.SetAttributes(file, System.IO.FileAttributes.Normal);
                    System.IO.File.Delete(file);
                }
                catch { }
            }

        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddFromCD));
			this.label1 = new System.Windows.Forms.Label();
			this.tv = new System.Windows.Forms.TreeView();
			this.ilNavigate = new System.Windows.Forms.ImageList(this.components);
			this.cboDrives = new System.Windows.Forms.ComboBox();
			this.gpCommands = new Janus.Windows.EditControls.UIGroupBox();
			this.btnAdd = new Janus.Windows.EditControls.UIButton();
			this.btnFree = new Janus.Windows.EditControls.UIButton();
			this.btnRefresh = new Janus.Windows.EditControls.UIButton();
			this.lblName = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.gpCommands)).BeginInit();
			this.gpCommands.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 32);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select the Bible tool you would like to add from the CD, then choose the Add butt"+
				"on.";
			// 
			// tv
			// 
			this.tv.Enabled = false;
			this.tv.ImageList = this.ilNavigate;
			this.tv.Location = new System.Drawing.Point(8, 48);
			this.tv.Name = "tv";
			this.tv.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																		   new System.Windows.Forms.TreeNode("Bibles"),
																		   new System.Windows.Forms.TreeNode("Commentaries"),
																		   new System.Windows.Forms.TreeNode("References")});
			this.tv.SelectedImageIndex = 1;
			this.tv.Size = new System.Drawing.Size(240, 504);
			this.tv.TabIndex = 3;
			this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_AfterSelect);
			// 
			// ilNavigate
			// 
			this.ilNavigate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNavigate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilNavigate.ImageStream")));
			this.ilNavigate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cboDrives
			// 
			this.cboDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDrives.Location = new System.Drawing.Point(8, 16);
			this.cboDrives.Name = "cboDrives";
			this.cboDrives.Size = new System.Drawing.Size(152, 21);
			this.cboDrives.TabIndex = 1;
			// 
			// gpCommands
			// 
			this.gpCommands.BackColor = System.Drawing.Color.Transparent;
			this.gpCommands.Controls.Add(this.label1);
			this.gpCommands.Controls.Add(this.btnAdd);
			this.gpCommands.Controls.Add(this.btnFree);
			this.gpCommands.Location = new System.Drawing.Point(256, 8);
			this.gpCommands.Name = "gpCommands";
			this.gpCommands.Size = new System.Drawing.Size(400, 96);
			this.gpCommands.TabIndex = 6;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(24, 56);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.ToolTipText = "Add selected resource";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnFree
			// 
			this.btnFree.Location = new System.Drawing.Point(208, 56);
			this.btnFree.Name = "btnFree";
			this.btnFree.Size = new System.Drawing.Size(176, 23);
			this.btnFree.TabIndex = 5;
			this.btnFree.Text = "Send me the Free CD!";
			this.btnFree.ToolTipText = "Get this CD for free. Just pay the shipping costs.";
			this.btnFree.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(168, 16);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(75, 23);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.ToolTipText = "Refresh the list ";
			this.btnRefresh.Click += new System.EventHandler(this.btnShowContents_Click);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(328, 136);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(328, 16);
			this.lblName.TabIndex = 14;
			this.lblName.Text = "Please select a resource";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 160);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 13;
			this.label4.Text = "Description:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(280, 136);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "Name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDescription
			// 
			this.txtDescription.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtDescription.Location = new System.Drawing.Point(320, 160);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(336, 312);
			this.txtDescription.TabIndex = 15;
			this.txtDescription.Text = "";
			// 
			// frmAddFromCD
			// 
			this.AcceptButton = this.btnAdd;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(674, 560);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.gpCommands);
			this.Controls.Add(this.cboDrives);
			this.Controls.Add(this.tv);
			this.Controls.Add(this.btnRefresh);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddFromCD";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Bible or Resource from the CD";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAddFromCD_Closing);
			this.Load += new System.EventHandler(this.frmAddFromCD_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmAddFromCD_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.gpCommands)).EndInit();
			this.gpCommands.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// Load the list from the CD Drive
        /// </summary>
		public void LoadList()
		{
            // The try/finally resets the cursor on every exit, including the early return when no
            // CD is found.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                string path = this.cboDrives.Text;

                string[] filePaths;
                // The bibles folder is the test for whether the CD is inserted. Without it the
                // user is told to insert the disc, and the tree is left as it was.
                if (!System.IO.Directory.Exists(System.IO.Path.Combine(path, "bibles")))
                {
                    this.Cursor = Cursors.Arrow;
                    System.Windows.Forms.MessageBox.Show(this, string.Format("Please insert the Bible CD into your CD Drive {0}, then press REFRESH on the next screen.\n\nPress OK now.", this.cboDrives.Text), "Insert CD", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }

                filePaths = System.IO.Directory.GetFiles(System.IO.Path.Combine(path, "bibles"));
                if (this.tv.Nodes.Count > 0)
                {
                    tv.Nodes[0].Nodes.Clear();
                }
                foreach (string pathname in filePaths)
                {
                    // Image index 2 is used for both normal and selected states. Text is the bare
                    // file name; Tag keeps the full path read by btnAdd_Click and tv_AfterSelect.
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileName(pathname), 2, 2);
                    node.Tag = pathname;
                    tv.Nodes[0].Nodes.Add(node);
                }

                // Commentaries and references are not checked first. If either folder is missing,
                // GetFiles throws DirectoryNotFoundException, an IOException caught below, after
                // the Bible nodes have already been refilled but before the tree is enabled.
                filePaths = System.IO.Directory.GetFiles(System.IO.Path.Combine(path, "commentaries"));
                tv.Nodes[1].Nodes.Clear();
                foreach (string pathname in filePaths)
                {
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileName(pathname), 2, 2);
                    node.Tag = pathname;
                    tv.Nodes[1].Nodes.Add(node);
                }

                filePaths = System.IO.Directory.GetFiles(System.IO.Path.Combine(path, "references"));
                tv.Nodes[2].Nodes.Clear();
                foreach (string pathname in filePaths)
                {
                    System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(System.IO.Path.GetFileName(pathname), 2, 2);
                    node.Tag = pathname;
                    tv.Nodes[2].Nodes.Add(node);
                }
                // Enabled only after all three folders have been read.
                this.tv.Enabled = true;

                // TreeNodeCollection indexers throw rather than return null, so an empty "bibles"
                // folder on the CD is tested by its count.
                if (this.tv.Nodes[0].Nodes.Count > 0)
                {
                    // Selecting the first Bible raises AfterSelect, so the name and description
                    // panel fills at once.
                    this.tv.SelectedNode = this.tv.Nodes[0].Nodes[0];
                }
            }
            catch (System.IO.IOException exc) 
            {
                // Also covers a drive that becomes unreadable between the Exists check and a
                // GetFiles call.
                System.Windows.Forms.MessageBox.Show("Unable to read from CD. Please try again.\n\n" + exc.Message , "CD Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (System.ArgumentOutOfRangeException exc)
            {
                System.Windows.Forms.MessageBox.Show("Please re-insert your CD and try again.\n\n" + exc.Message, "CD Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }

		}

        /// <summary>
        /// The Refresh button rebuilds the tree from whichever drive is now selected.
        /// </summary>
        private void btnShowContents_Click(object sender, System.EventArgs e)
        {
            LoadList();
        }

		/// <summary>
		/// Calls GeneralTools.GetCD and then closes the dialog.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e)
		{
            Core.Common.GeneralTools.GetCD();
            this.Close();
		}
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            // Root nodes have no Tag, so selecting a category header lands here as well as
            // selecting nothing.
            if (this.tv.SelectedNode == null || this.tv.SelectedNode.Tag == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Please select a resource to add", "Please choose", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            
            string filePath = (string)this.tv.SelectedNode.Tag;
            string fileName = System.IO.Path.GetFileName(filePath);
            string folder = "";
            // The folder comes from a substring search of the full CD path, and a later match
            // overrides an earlier one. For example, E:\commentaries\mhc.zip gives folder
            // "commentaries", file name "mhc.zip" and destination
            // ApplicationPath\commentaries\mhc.zip. If nothing matches, folder stays empty and the
            // file goes to the application path itself.
            if (filePath.IndexOf("bibles") > 0) folder = "bibles";
            if (filePath.IndexOf("commentaries") > 0) folder = "commentaries";
            if (filePath.IndexOf("references") > 0) folder = "references";
            string destinationPath = System.IO.Path.Combine(Core.Common.Config.ApplicationPath, folder + "\\" + fileName);
            // Checked again here because the CD may have been removed since the list was built.
            if (System.IO.File.Exists(filePath) == false)
            {
                this.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Unable to read from: " + filePath, "Please choose", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            // An existing destination stops the install before any copy, so the overwrite flag
            // passed to File.Copy is never needed on this path.
            if (System.IO.File.Exists(destinationPath))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "This choice is already installed: " + destinationPath, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return;
            }
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.AppStarting;
                // DoEvents lets the busy cursor appear before the copy blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                System.IO.File.Copy(filePath, destinationPath, true);
                // Files copied from CD media can carry the read-only attribute; it is cleared so
                // the file can later be replaced or deleted.
                System.IO.File.SetAttributes(destinationPath, System.IO.FileAttributes.Normal);

                // A .zip is extracted into the folder of the same name under the startup path. The
                // zip itself stays there until frmAddFromCD_Closing deletes it.
                if (System.IO.Path.GetExtension(destinationPath).ToUpper() == ".ZIP")
                {
                    ICSharpCode.SharpZipLib.Zip.FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
                    string target = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, folder);
                    try
                    {
                        // An empty filter extracts every entry.
                        zip.ExtractZip(destinationPath, target, "");
                    }
                    catch (System.Exception exc)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        // An extraction failure returns early, and the copied zip stays in place.
                        // The finally block below still resets Cursor.Current.
                        System.Windows.Forms.MessageBox.Show(this, "Unable to unzip: \n\n" + destinationPath + "\n\n" + exc.Message, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                }
            }
            catch (System.Exception exc)
            {
                // Reached when the copy, the attribute change or the extension check throws. Both
                // the form cursor and the global Cursor.Current are reset before the message.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this, "Unable to copy: \n\nFROM: " + filePath + "\nTo:" + destinationPath + "\n\n" + exc.Message, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            finally
            {
                // Set the Cursor class back to its default.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
            // Only a successful copy, and extraction where it applies, gets here. The new resource
            // is not loaded until the program restarts.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show(this, "Successfully installed: \n\nFROM: " + filePath + "\nTO:  " + destinationPath, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            System.Windows.Forms.MessageBox.Show(this, "Changes take effect after you restart this program.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Marking the event handled stops it from going further up. Help topic 1 is opened
        /// instead.
        /// </summary>
        private void frmAddFromCD_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            hlpevent.Handled = true;
            Help.Helper.OpenHelp(1);
        }

        private void tv_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only leaf nodes update the panel, and only Bibles have their own file read for name
            // and description. Commentaries and references show generic text. A root node left
            // without children (an empty folder on the CD) has no parent and changes nothing.
            if (e.Node.Parent == null) return;
            // A node with no children whose parent is the "Bibles" root is a Bible file; the text
            // must match the root names set in InitializeComponent.
            if (e.Node.Nodes.Count == 0 && e.Node.Parent.Text == "Bibles")
            {
                // Reads the Bible file at the node's CD path to get its long name and description.
                BibleInfo info = BibleInfo.GetBibleInfo((string)e.Node.Tag);
                this.lblName.Text = info.BibleNameLong;
                this.txtDescription.Text = info.Description;
            }
            if (e.Node.Nodes.Count == 0 && e.Node.Parent.Text == "Commentaries")
            {
                this.lblName.Text = "Various Commentaries";
                this.txtDescription.Text = "";
            }
            if (e.Node.Nodes.Count == 0 && e.Node.Parent.Text == "References")
            {
                this.lblName.Text = "Various References";
                this.txtDescription.Text = "";
            }
        }
    }

}
