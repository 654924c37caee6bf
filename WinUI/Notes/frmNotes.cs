/*
 * Edits and saves the note for one chapter in an XHTML editor. Load applies the visual style and
 * fetches the stored note for BookID and ChapterID. It loads that note unless a marker appears
 * past its first character, then sets the title. Closing writes the editor's body back and
 * refreshes the main window, retrying once before asking the user. Both command bars share one
 * click handler that switches on each command's Key: formatting keys call editor methods, while
 * print, clipboard and undo keys focus the editor and send keystrokes. Insert reads a text file
 * and pastes it through the clipboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.CommandBars;
using XHTMLEdit;
using Core.Common;
using System.IO;

namespace WinUI.Notes
{
	/// <summary>
	/// Editor window for the note on one chapter. BookID, ChapterID and FormMain must be set before
	/// the form loads and closes, because Load and Closing read them.
	/// </summary>
	public class frmNotes : System.Windows.Forms.Form
	{
		/// <summary>
		/// Images for the formatting bar; the ImageIndex values on Bold1 through Outdent1 point
		/// into this list.
		/// </summary>
		internal System.Windows.Forms.ImageList ilFormatting;
		/// <summary>
		/// Images for the second bar. Its indexes are separate from ilFormatting, so Paste1 and
		/// Bullet1 both use index 6 but refer to different lists.
		/// </summary>
		internal System.Windows.Forms.ImageList ilStandard;
        private XHTMLEdit.XHTMLEditControl xhtml;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Owns both bars and the 17 shared commands; a bar item is tied to a shared command by
        /// equal Key, and the manager is created in components so Dispose releases it.
        /// </summary>
        private UICommandManager cmCommand;
        private UICommandBar uiCommandBar1;
        private UIRebar TopRebar1;
        /// <summary>
        /// Each command has a shared entry and a bar entry with suffix 1; both carry the same Key,
        /// which is the value Button_CommandClick switches on.
        /// </summary>
        private UICommand Bold;
        private UICommand Bold1;
        private UICommand Italics;
        private UICommand Italics1;
        private UICommand Underline;
        private UICommand Underline1;
        private UICommand Bullet;
        private UICommand Bullet1;
        private UICommand Number;
        private UICommand Number1;
        private UICommand Indent;
        private UICommand Indent1;
        private UICommand Outdent;
        private UICommand Outdent1;
        private UICommand Insert;
        private UICommand Print;
        private UICommand Word;
        private UICommand Email;
        private UICommand Cut;
        private UICommand Copy;
        private UICommand Paste;
        private UICommand Undo;
        private UICommand Redo;
        private UICommandBar uiCommandBar2;
        private UICommand Insert1;
        private UICommand Print1;
        private UICommand Word1;
        private UICommand Email1;
        /// <summary>
        /// The three separators share one Key and are added only to the second bar, not to
        /// cmCommand.Commands.
        /// </summary>
        private UICommand Separator1;
        private UICommand Cut1;
        private UICommand Copy1;
        private UICommand Paste1;
        private UICommand Separator2;
        private UICommand Undo1;
        private UICommand Redo1;
        private UIRebar BottomRebar1;
        private UIRebar LeftRebar1;
        private UIRebar RightRebar1;
        private UICommand Help;
        private UICommand Help1;
        private UICommand Separator3;

        /// <summary>
        /// Zero-based index into the long book name list used for the title.
        /// </summary>
        public int BookID = 0;
        /// <summary>
        /// Zero-based. The title shows it plus one, so ChapterID 4 displays as chapter 5.
        /// </summary>
        public int ChapterID = 0;
        /// <summary>
        /// Used after each save to refresh the main window. If null, the refresh throws after a
        /// successful save, and the retry then saves the same note again.
        /// </summary>
        public MainForm FormMain = null;

		public frmNotes()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Disposing components releases the image lists and command manager created with it; xhtml
		/// and TopRebar1 are child controls that the base Form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{	
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Setup runs between BeginInit/SuspendLayout and EndInit/ResumeLayout so the bars apply
		/// their settings together. xhtml is added before TopRebar1, so the rebar docks first at
		/// the top and the Fill editor takes the rest. The "X:X" title is a placeholder that Load
		/// replaces.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNotes));
            this.xhtml = new XHTMLEdit.XHTMLEditControl();
            this.ilFormatting = new System.Windows.Forms.ImageList(this.components);
            this.ilStandard = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.cmCommand = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.uiCommandBar1 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.Bold1 = new Janus.Windows.UI.CommandBars.UICommand("Bold");
            this.Italics1 = new Janus.Windows.UI.CommandBars.UICommand("Italics");
            this.Underline1 = new Janus.Windows.UI.CommandBars.UICommand("Underline");
            this.Bullet1 = new Janus.Windows.UI.CommandBars.UICommand("Bullet");
            this.Number1 = new Janus.Windows.UI.CommandBars.UICommand("Number");
            this.Indent1 = new Janus.Windows.UI.CommandBars.UICommand("Indent");
            this.Outdent1 = new Janus.Windows.UI.CommandBars.UICommand("Outdent");
            this.uiCommandBar2 = new Janus.Windows.UI.CommandBars.UICommandBar();
            this.Insert1 = new Janus.Windows.UI.CommandBars.UICommand("Insert");
            this.Print1 = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Word1 = new Janus.Windows.UI.CommandBars.UICommand("Word");
            this.Email1 = new Janus.Windows.UI.CommandBars.UICommand("Email");
            this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Cut1 = new Janus.Windows.UI.CommandBars.UICommand("Cut");
            this.Copy1 = new Janus.Windows.UI.CommandBars.UICommand("Copy");
            this.Paste1 = new Janus.Windows.UI.CommandBars.UICommand("Paste");
            this.Separator2 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            this.Undo1 = new Janus.Windows.UI.CommandBars.UICommand("Undo");
            this.Redo1 = new Janus.Windows.UI.CommandBars.UICommand("Redo");
            this.Bold = new Janus.Windows.UI.CommandBars.UICommand("Bold");
            this.Italics = new Janus.Windows.UI.CommandBars.UICommand("Italics");
            this.Underline = new Janus.Windows.UI.CommandBars.UICommand("Underline");
            this.Bullet = new Janus.Windows.UI.CommandBars.UICommand("Bullet");
            this.Number = new Janus.Windows.UI.CommandBars.UICommand("Number");
            this.Indent = new Janus.Windows.UI.CommandBars.UICommand("Indent");
            this.Outdent = new Janus.Windows.UI.CommandBars.UICommand("Outdent");
            this.Insert = new Janus.Windows.UI.CommandBars.UICommand("Insert");
            this.Print = new Janus.Windows.UI.CommandBars.UICommand("Print");
            this.Word = new Janus.Windows.UI.CommandBars.UICommand("Word");
            this.Email = new Janus.Windows.UI.CommandBars.UICommand("Email");
            this.Cut = new Janus.Windows.UI.CommandBars.UICommand("Cut");
            this.Copy = new Janus.Windows.UI.CommandBars.UICommand("Copy");
            this.Paste = new Janus.Windows.UI.CommandBars.UICommand("Paste");
            this.Undo = new Janus.Windows.UI.CommandBars.UICommand("Undo");
            this.Redo = new Janus.Windows.UI.CommandBars.UICommand("Redo");
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.Help = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.Help1 = new Janus.Windows.UI.CommandBars.UICommand("Help");
            this.Separator3 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
            ((System.ComponentModel.ISupportInitialize)(this.cmCommand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.TopRebar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // xhtml
            // 
            this.xhtml.BodyXml = "";
            this.xhtml.CausesValidation = false;
            this.xhtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xhtml.Location = new System.Drawing.Point(0, 26);
            this.xhtml.Name = "xhtml";
            this.xhtml.Size = new System.Drawing.Size(656, 324);
            this.xhtml.TabIndex = 2;
            // 
            // ilFormatting
            // 
            this.ilFormatting.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilFormatting.ImageSize = new System.Drawing.Size(16, 16);
            this.ilFormatting.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFormatting.ImageStream")));
            this.ilFormatting.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ilStandard
            // 
            this.ilStandard.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilStandard.ImageSize = new System.Drawing.Size(16, 16);
            this.ilStandard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilStandard.ImageStream")));
            this.ilStandard.TransparentColor = System.Drawing.Color.Silver;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Text Files|*.txt";
            this.openFileDialog.Title = "Select Text File to Insert";
            // 
            // cmCommand
            // 
            this.cmCommand.BottomRebar = this.BottomRebar1;
            this.cmCommand.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1,
            this.uiCommandBar2});
            this.cmCommand.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Bold,
            this.Italics,
            this.Underline,
            this.Bullet,
            this.Number,
            this.Indent,
            this.Outdent,
            this.Insert,
            this.Print,
            this.Word,
            this.Email,
            this.Cut,
            this.Copy,
            this.Paste,
            this.Undo,
            this.Redo,
            this.Help});
            this.cmCommand.ContainerControl = this;
            this.cmCommand.Id = new System.Guid("0e5f0457-3a38-47df-8086-12971318af16");
            this.cmCommand.LeftRebar = this.LeftRebar1;
            this.cmCommand.RightRebar = this.RightRebar1;
            this.cmCommand.TopRebar = this.TopRebar1;
            // 
            // uiCommandBar1
            // 
            this.uiCommandBar1.CommandManager = this.cmCommand;
            this.uiCommandBar1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Bold1,
            this.Italics1,
            this.Underline1,
            this.Bullet1,
            this.Number1,
            this.Indent1,
            this.Outdent1});
            this.uiCommandBar1.ImageList = this.ilFormatting;
            this.uiCommandBar1.Key = "CommandBar";
            this.uiCommandBar1.Location = new System.Drawing.Point(0, 0);
            this.uiCommandBar1.Name = "uiCommandBar1";
            this.uiCommandBar1.RowIndex = 0;
            this.uiCommandBar1.Size = new System.Drawing.Size(177, 26);
            this.uiCommandBar1.TabIndex = 0;
            this.uiCommandBar1.Text = "Tool Bar";
            this.uiCommandBar1.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Button_CommandClick);
            // 
            // Bold1
            // 
            this.Bold1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Bold1.ImageIndex = 0;
            this.Bold1.Key = "Bold";
            this.Bold1.Name = "Bold1";
            // 
            // Italics1
            // 
            this.Italics1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Italics1.ImageIndex = 1;
            this.Italics1.Key = "Italics";
            this.Italics1.Name = "Italics1";
            // 
            // Underline1
            // 
            this.Underline1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Underline1.ImageIndex = 2;
            this.Underline1.Key = "Underline";
            this.Underline1.Name = "Underline1";
            // 
            // Bullet1
            // 
            this.Bullet1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Bullet1.ImageIndex = 6;
            this.Bullet1.Key = "Bullet";
            this.Bullet1.Name = "Bullet1";
            // 
            // Number1
            // 
            this.Number1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Number1.ImageIndex = 7;
            this.Number1.Key = "Number";
            this.Number1.Name = "Number1";
            // 
            // Indent1
            // 
            this.Indent1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Indent1.ImageIndex = 8;
            this.Indent1.Key = "Indent";
            this.Indent1.Name = "Indent1";
            // 
            // Outdent1
            // 
            this.Outdent1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Outdent1.ImageIndex = 9;
            this.Outdent1.Key = "Outdent";
            this.Outdent1.Name = "Outdent1";
            // 
            // uiCommandBar2
            // 
            this.uiCommandBar2.CommandManager = this.cmCommand;
            this.uiCommandBar2.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.Insert1,
            this.Print1,
            this.Word1,
            this.Email1,
            this.Separator1,
            this.Cut1,
            this.Copy1,
            this.Paste1,
            this.Separator2,
            this.Undo1,
            this.Redo1,
            this.Separator3,
            this.Help1});
            this.uiCommandBar2.ImageList = this.ilStandard;
            this.uiCommandBar2.Key = "CommandBar1";
            this.uiCommandBar2.Location = new System.Drawing.Point(177, 0);
            this.uiCommandBar2.Name = "uiCommandBar2";
            this.uiCommandBar2.RowIndex = 0;
            this.uiCommandBar2.Size = new System.Drawing.Size(289, 26);
            this.uiCommandBar2.TabIndex = 1;
            this.uiCommandBar2.Text = "CommandBar1";
            this.uiCommandBar2.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.Button_CommandClick);
            // 
            // Insert1
            // 
            this.Insert1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Insert1.ImageIndex = 1;
            this.Insert1.Key = "Insert";
            this.Insert1.Name = "Insert1";
            // 
            // Print1
            // 
            this.Print1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Print1.ImageIndex = 3;
            this.Print1.Key = "Print";
            this.Print1.Name = "Print1";
            // 
            // Word1
            // 
            this.Word1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Word1.Icon = ((System.Drawing.Icon)(resources.GetObject("Word1.Icon")));
            this.Word1.Key = "Word";
            this.Word1.Name = "Word1";
            // 
            // Email1
            // 
            this.Email1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Email1.Icon = ((System.Drawing.Icon)(resources.GetObject("Email1.Icon")));
            this.Email1.Key = "Email";
            this.Email1.Name = "Email1";
            // 
            // Separator1
            // 
            this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator1.Key = "Separator";
            this.Separator1.Name = "Separator1";
            // 
            // Cut1
            // 
            this.Cut1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Cut1.ImageIndex = 4;
            this.Cut1.Key = "Cut";
            this.Cut1.Name = "Cut1";
            // 
            // Copy1
            // 
            this.Copy1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Copy1.ImageIndex = 5;
            this.Copy1.Key = "Copy";
            this.Copy1.Name = "Copy1";
            // 
            // Paste1
            // 
            this.Paste1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Paste1.ImageIndex = 6;
            this.Paste1.Key = "Paste";
            this.Paste1.Name = "Paste1";
            // 
            // Separator2
            // 
            this.Separator2.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator2.Key = "Separator";
            this.Separator2.Name = "Separator2";
            // 
            // Undo1
            // 
            this.Undo1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Undo1.ImageIndex = 7;
            this.Undo1.Key = "Undo";
            this.Undo1.Name = "Undo1";
            // 
            // Redo1
            // 
            this.Redo1.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.ImageAndText;
            this.Redo1.ImageIndex = 8;
            this.Redo1.Key = "Redo";
            this.Redo1.Name = "Redo1";
            // 
            // Bold
            // 
            this.Bold.Key = "Bold";
            this.Bold.Name = "Bold";
            this.Bold.Text = "Bold";
            // 
            // Italics
            // 
            this.Italics.Key = "Italics";
            this.Italics.Name = "Italics";
            this.Italics.Text = "Italics";
            // 
            // Underline
            // 
            this.Underline.Key = "Underline";
            this.Underline.Name = "Underline";
            this.Underline.Text = "Underline";
            // 
            // Bullet
            // 
            this.Bullet.Key = "Bullet";
            this.Bullet.Name = "Bullet";
            this.Bullet.Text = "Bullet";
            // 
            // Number
            // 
            this.Number.Key = "Number";
            this.Number.Name = "Number";
            this.Number.Text = "Number";
            // 
            // Indent
            // 
            this.Indent.Key = "Indent";
            this.Indent.Name = "Indent";
            this.Indent.Text = "Indent";
            // 
            // Outdent
            // 
            this.Outdent.Key = "Outdent";
            this.Outdent.Name = "Outdent";
            this.Outdent.Text = "Outdent";
            // 
            // Insert
            // 
            this.Insert.Key = "Insert";
            this.Insert.Name = "Insert";
            this.Insert.Text = "Insert";
            // 
            // Print
            // 
            this.Print.Key = "Print";
            this.Print.Name = "Print";
            this.Print.Text = "Print";
            // 
            // Word
            // 
            this.Word.Key = "Word";
            this.Word.Name = "Word";
            this.Word.Text = "Word";
            // 
            // Email
            // 
            this.Email.Key = "Email";
            this.Email.Name = "Email";
            this.Email.Text = "Email";
            // 
            // Cut
            // 
            this.Cut.Key = "Cut";
            this.Cut.Name = "Cut";
            this.Cut.Text = "Cut";
            // 
            // Copy
            // 
            this.Copy.Key = "Copy";
            this.Copy.Name = "Copy";
            this.Copy.Text = "Copy";
            // 
            // Paste
            // 
            this.Paste.Key = "Paste";
            this.Paste.Name = "Paste";
            this.Paste.Text = "Paste";
            // 
            // Undo
            // 
            this.Undo.Key = "Undo";
            this.Undo.Name = "Undo";
            this.Undo.Text = "Undo";
            // 
            // Redo
            // 
            this.Redo.Key = "Redo";
            this.Redo.Name = "Redo";
            this.Redo.Text = "Redo";
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandBars.AddRange(new Janus.Windows.UI.CommandBars.UICommandBar[] {
            this.uiCommandBar1,
            this.uiCommandBar2});
            this.TopRebar1.CommandManager = this.cmCommand;
            this.TopRebar1.Controls.Add(this.uiCommandBar1);
            this.TopRebar1.Controls.Add(this.uiCommandBar2);
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(656, 26);
            this.TopRebar1.TabIndex = 7;
            // 
            // BottomRebar1
            // 
            this.BottomRebar1.CommandManager = this.cmCommand;
            this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomRebar1.Location = new System.Drawing.Point(0, 0);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.TabIndex = 0;
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.cmCommand;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.TabIndex = 0;
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.cmCommand;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(0, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.TabIndex = 0;
            // 
            // Help
            // 
            this.Help.Key = "Help";
            this.Help.Name = "Help";
            this.Help.Text = "Help";
            // 
            // Help1
            // 
            this.Help1.Image = ((System.Drawing.Image)(resources.GetObject("Help1.Image")));
            this.Help1.Key = "Help";
            this.Help1.Name = "Help1";
            // 
            // Separator3
            // 
            this.Separator3.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
            this.Separator3.Key = "Separator";
            this.Separator3.Name = "Separator3";
            // 
            // frmNotes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(656, 350);
            this.Controls.Add(this.xhtml);
            this.Controls.Add(this.TopRebar1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmNotes";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MyNote Editor: X:X";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmNotes_Closing);
            this.Load += new System.EventHandler(this.frmNotes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmCommand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.TopRebar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            this.ResumeLayout(false);

        }
        
        #region " Events "

        private void frmNotes_Load(object sender, System.EventArgs e)
        {
            // Reads the style from the shared Preferences instance, so it follows whatever the
            // user last chose.
            cmCommand.VisualStyle = Preferences.Instance.VisualStyle;
            // Handles queued window messages so the restyled bars are drawn before the note is
            // fetched.
            Application.DoEvents();
            // Example of the test below: a reply "<p>greybox</p>" upper-cases to a marker at index
            // 3, so the editor stays empty; a reply with no marker gives -1 and is loaded as the
            // body.
            string strXml = GeneralTools.GetANote(BookID, ChapterID);
            // The string "GREYBOX" will come back as the XML is only initiated when the user adds a note
            if (strXml.ToUpper().IndexOf("GREYBOX") < 1)
            {
                // Reached when the marker is missing or starts the string. Otherwise the body
                // stays empty, as set in InitializeComponent.
                xhtml.BodyXml = strXml;
            }
            // The long book names are fetched for the current Bible language and indexed by
            // BookID, so BookID 0 and ChapterID 2 give the first name followed by 3.
            try
            {
                // A BookID outside the name list, or a failed lookup, falls through to the
                // fallback title below.
                this.Text = string.Format("My Notes: {0} {1}", Config.LongBookNames(Preferences.Instance.CurrentBibleLanguage)[this.BookID], this.ChapterID + 1);
            }
            catch
            {
                // Only the title changes; the body loaded above stays in the editor and is still
                // saved on close.
                this.Text = "Unable to retrieve note. Please try again.";
            }

        }

        /// <summary>
        /// Every close saves, with no prompt. A failure waits one second and retries once. A second
        /// failure is shown, and the window stays open unless the user closes it without saving.
        /// </summary>
        private void frmNotes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save comes before refresh, so a refresh failure still leaves the note written.
            try
            {
                // Save the current note
                GeneralTools.AddUpdateANote(BookID, ChapterID, xhtml.BodyXml);
                // Lets pending window messages run between the save and the main window refresh.
                Application.DoEvents();
                FormMain.RefreshMainFormWithNewPreferences();
            }
            catch
            {
                // Try one more time
                System.Threading.Thread.Sleep(1000);
                // The retry repeats the whole sequence, so the note is written again even when
                // only the refresh failed.
                try
                {
                    // Save the current note
                    GeneralTools.AddUpdateANote(BookID, ChapterID, xhtml.BodyXml);
                    Application.DoEvents();
                    FormMain.RefreshMainFormWithNewPreferences();
                }
                catch (Exception exc)
                {
                    // Choosing No keeps the form open, and each later close runs this handler
                    // again from the first save attempt. Choosing Yes lets the close go on and the
                    // edits are lost.
                    if (MessageBox.Show(this, "Your note could not be saved.\n\n" + exc.Message + "\n\nClose without saving it?", "Notes", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                        e.Cancel = true;
                }
            }
        }

        #endregion

        #region " Toolbar Functions "
        /***** Formatting *****/
        private void btnBold_Activate(object sender, System.EventArgs e)
        {
            xhtml.Bold();
        }

        private void btnItalic_Activate(object sender, System.EventArgs e)
        {
            xhtml.Italics();
        }

        private void btnUnderline_Activate(object sender, System.EventArgs e)
        {
            xhtml.Underline();
        }

        private void btnIndent_Activate(object sender, System.EventArgs e)
        {
            xhtml.Indent();
        }

        private void btnOutdent_Activate(object sender, System.EventArgs e)
        {
            xhtml.Outdent();
        }

        private void btnBullet_Activate(object sender, System.EventArgs e)
        {
            xhtml.UnorderedList();
        }

        private void btnNumberList_Activate(object sender, System.EventArgs e)
        {
            xhtml.OrderedList();
        }

        /***** Standard *****/
        private void btnInsert_Activate(object sender, System.EventArgs e)
        {
            // RestoreDirectory is left at false, so picking a file can move the current directory
            // and the next Insert starts in that folder.
            openFileDialog.InitialDirectory = System.Environment.CurrentDirectory;
            DialogResult result = openFileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Use a text reader to read the text.
                StreamReader TextReader = File.OpenText(openFileDialog.FileName);
                // File.OpenText decodes the file as UTF-8, and ReadToEnd loads all of it into one
                // string.
                string Note = TextReader.ReadToEnd();
                // Text goes in through the clipboard and a pasted Ctrl+V. This replaces whatever
                // the user had copied. Passing true keeps the text on the clipboard after the
                // application exits.
                Clipboard.SetDataObject(Note, true);
                TextReader.Close();
                // SendKeys goes to the focused control, so the editor must have focus first or the
                // paste lands elsewhere.
                if (!xhtml.Focused)
                {
                    xhtml.Focus();
                } 
                // The paste arrives as ordinary keyboard input, so the editor's own paste handling
                // decides how the plain text is inserted.
                SendKeys.Send("^v");
            }
        }

        private void btnWord_Activate(object sender, System.EventArgs e)
        {
            // Word export receives the body XML as stored, the same string saved on close.
            GeneralTools.OpenInWord(xhtml.BodyXml);
        }

        private void btnPrint_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            // Ctrl+P is handled by the focused editor; Focus runs first so the keystroke reaches
            // it.
            SendKeys.Send("^p");
        }

        private void btnCut_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            SendKeys.Send("^x");
        }

        private void btnCopy_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            SendKeys.Send("^c");
        }

        private void btnPaste_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            SendKeys.Send("^v");
        }

        private void btnUndo_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            SendKeys.Send("^z");
        }

        private void btnRedo_Activate(object sender, System.EventArgs e)
        {
            xhtml.Focus();
            SendKeys.Send("^y");
        }
        #endregion

        /// <summary>
        /// Both command bars raise this handler. Keys are compared upper-cased, so a new command's
        /// Key must match a case label in capitals. Separators and unknown keys do nothing.
        /// </summary>
        private void Button_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
        {
            // Example: a click on Bold1 has Key "Bold", which becomes "BOLD" and calls
            // xhtml.Bold().
            switch (e.Command.Key.ToUpper())
            {
                // Toolbar 1
                case "BOLD":
                    xhtml.Bold();
                    break;
                case "ITALICS":
                    xhtml.Italics();
                    break;
                case "UNDERLINE":
                    xhtml.Underline();
                    break;
                case "INDENT":
                    xhtml.Indent();
                    break;
                case "OUTDENT":
                    xhtml.Outdent();
                    break;
                case "BULLET":
                    xhtml.UnorderedList();
                    break;
                case "NUMBER":
                    xhtml.OrderedList();
                    break;

                // Toolbar 2
                case "INSERT":
                    openFileDialog.InitialDirectory = System.Environment.CurrentDirectory;
                    DialogResult result = openFileDialog.ShowDialog(this);
                    // Cancelling the dialog skips the read, and the case ends with nothing
                    // changed.
                    if (result == DialogResult.OK)
                    {
                        // Use a text reader to read the text.
                        StreamReader TextReader = File.OpenText(openFileDialog.FileName);
                        string Note = TextReader.ReadToEnd();
                        // Same clipboard route as in btnInsert_Activate: it overwrites the user's
                        // clipboard and stays after exit.
                        Clipboard.SetDataObject(Note, true);
                        TextReader.Close();
                        if (!xhtml.Focused)
                        {
                            xhtml.Focus();
                        }
                        // Works only if the editor holds focus when the keystroke arrives.
                        SendKeys.Send("^v");
                    }
                    break;
                case "WORD":
                    GeneralTools.OpenInWord(xhtml.BodyXml);
                    break;
                case "PRINT":
                    // Print, cut, copy, paste, undo and redo are sent as keystrokes to the focused
                    // editor rather than called directly.
                    xhtml.Focus();
                    SendKeys.Send("^p");
                    break;
                case "CUT":
                    xhtml.Focus();
                    SendKeys.Send("^x");
                    break;
                case "COPY":
                    xhtml.Focus();
                    SendKeys.Send("^c");
                    break;
                case "PASTE":
                    xhtml.Focus();
                    SendKeys.Send("^v");
                    break;
                case "UNDO":
                    xhtml.Focus();
                    SendKeys.Send("^z");
                    break;
                case "REDO":
                    xhtml.Focus();
                    SendKeys.Send("^y");
                    break;
                case "EMAIL":
                    // Sends the raw body XML, not plain text.
                    GeneralTools.Email(xhtml.BodyXml);
                    break;
                case "HELP":
                    // Help1 on the second bar carries Key "Help" and opens help through the shared
                    // helper with a fixed argument.
                    WinUI.Help.Helper.OpenHelp(1);
                    break;
            }
        }
    }
}
