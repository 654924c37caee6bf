/*
 * Shows a dialog where the user picks a verse range, a style and a format, then copies that text
 * from a chosen Bible to the clipboard. The constructor loads the last choices from an XML
 * settings file into a designer-made dataset and shows them in one-based controls. If the file is
 * absent, it is first written with defaults; if it can't be read, defaults are used. btnOk checks
 * both ends of the range with VerseExists, builds the text with GetVerseRange, puts it on the
 * clipboard and closes. On each close, the Closing handler copies the controls back into the
 * dataset's first row and rewrites the file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;
using Core.Objects;
using Janus.Windows.UI.Dock;
using System.ComponentModel;
using System.Resources;
using System.Globalization;

namespace WinUI.CopyVerses
{
    /// <summary>
    /// ControlBox is off in the designer, so the form offers no title-bar close button; it closes
    /// through Cancel, Escape or a successful copy.
    /// </summary>
    public class frmCopyVerses : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the last viewed book, chapter and Bible, used as defaults and as the first
        /// Bible selection.
        /// </summary>
        private Core.Common.Preferences pref = Core.Common.Preferences.Instance;
        /// <summary>
        /// Scratch dataset the file is read into before its contents are merged into
        /// DSCopyVerseSetting.
        /// </summary>
        private CopyVerseSetting copyVerseDataSet = new CopyVerseSetting();
        /// <summary>
        /// Source of the values shown when the form opens; after a successful read it points into
        /// copyVerseDataSet, so later edits to DSCopyVerseSetting never reach it.
        /// </summary>
        private CopyVerseSetting.SettingRow copySettingRow = null;
        /// <summary>
        /// Created by InitializeComponent; its Setting[0] row is the one Closing edits and saves.
        /// </summary>
        private CopyVerseSetting DSCopyVerseSetting;

		public frmCopyVerses()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // InitializeComponent must run first, because it creates DSCopyVerseSetting, which
            // this block fills when no settings file exists yet.
            if( System.IO.File.Exists(Core.Common.Config.CopyVerseDatasetPath) == false)
            {
                // The default row goes into DSCopyVerseSetting and the file only; the read below
                // then loads it back through copyVerseDataSet like any later open.
                CopyVerseSetting.SettingRow settingRow = DSCopyVerseSetting.Setting.NewSettingRow();
                settingRow.Format = 0;
                settingRow.FromBook = this.pref.LastBookViewed;
                settingRow.FromChapter = this.pref.LastChapterViewed;
                // Stored chapter and verse values are zero-based, so this default shows as verse 1
                // through verse 2 of the last viewed chapter.
                settingRow.FromVerse = 0;
                // Setting 0 selects one verse per line.
                settingRow.Setting = 0;

                settingRow.ToBook = this.pref.LastBookViewed;
                settingRow.ToChapter = this.pref.LastChapterViewed;
                settingRow.ToVerse = 1;

                DSCopyVerseSetting.Setting.AddSettingRow(settingRow );
                DSCopyVerseSetting.WriteXml(Core.Common.Config.CopyVerseDatasetPath);
            }

            try
            {
                // With XmlReadMode.Auto, ReadXml uses a schema in the file if there is one and
                // otherwise infers it from the data.
                this.copyVerseDataSet.ReadXml(Core.Common.Config.CopyVerseDatasetPath, System.Data.XmlReadMode.Auto);
                // Clearing first makes the loaded row Setting[0], the row that Closing updates and
                // writes back.
                this.DSCopyVerseSetting.Clear(); 
                this.DSCopyVerseSetting.Merge(this.copyVerseDataSet);

                this.copySettingRow = (CopyVerseSetting.SettingRow)copyVerseDataSet.Setting.Rows[0];
            }
            catch
            {
                // A file that can't be read, or holds no row, gives the first open's choices,
                // which Closing writes back: verses 1-2 of the last chapter read, one per line, HTML.
                this.DSCopyVerseSetting.Clear();
                this.copySettingRow = this.DSCopyVerseSetting.Setting.NewSettingRow();
                // ItemArray is positional, so these values must follow the Setting table's column
                // order; they repeat the field-by-field defaults above.
                this.copySettingRow.ItemArray = new object[] { 0, this.pref.LastBookViewed, this.pref.LastChapterViewed, 0, 0, this.pref.LastBookViewed, this.pref.LastChapterViewed, 1 };
                this.DSCopyVerseSetting.Setting.AddSettingRow(this.copySettingRow);
            }

            foreach( Bible b in Core.Objects.BibleCollection.Instance)
            {
                cboBible.Items.Add(b.BibleNameLong, b.BibleID);
            }

            // Combo positions must match BibleCollection order, since the items are added in
            // enumeration order and btnOk indexes the collection by SelectedIndex.
            cboBible.SelectedIndex = this.pref.LastBibleViewed;

            // Both book lists use the language of the last viewed Bible; nothing in this form
            // reloads them when another Bible is picked in cboBible.
            Bible bible = Core.Objects.BibleCollection.Instance[this.pref.LastBibleViewed] ;
            cboFromBook.DataSource = Config.LongBookNames(bible.Language);
            cboToBook.DataSource = Config.LongBookNames(bible.Language);

            // The stored book is a zero-based position in the book-name list.
            cboFromBook.SelectedIndex =  this.copySettingRow.FromBook;
            // Controls show one-based numbers. A stored FromChapter of 2 appears as chapter 3, and
            // Closing subtracts 1 again.
            txtFromChapter.Value = this.copySettingRow.FromChapter + 1;
            txtFromVerse.Value = this.copySettingRow.FromVerse + 1;

            cboToBook.SelectedIndex = this.copySettingRow.ToBook;
            txtToChapter.Value = this.copySettingRow.ToChapter + 1;
            txtToVerse.Value = this.copySettingRow.ToVerse + 1;

            // Any other stored value leaves the designer default, one verse per line.
            switch( this.copySettingRow.Setting)
            {
                case 0:
                    this.rb1Verse.Checked= true;
                    break;
                case 1:
                    this.rbParaSimple.Checked = true;
                    break;
                case 2:
                    this.rbParaComplex.Checked= true;
                    break;
            }
            
            // Format 0 means HTML and 1 means plain text.
            this.chkHTML.Checked = (this.copySettingRow.Format == 0);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call releases the designer components; the base class
			// handles the rest either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		private Janus.Windows.EditControls.UIGroupBox grpCopy;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIButton btnOk;
		private Janus.Windows.EditControls.UIButton btnCancel;
		private Janus.Windows.EditControls.UIComboBox cboBible;
		private Janus.Windows.EditControls.UIComboBox cboToBook;
		private Janus.Windows.EditControls.UIComboBox cboFromBook;
		private Janus.Windows.EditControls.UIRadioButton rb1Verse;
		private Janus.Windows.EditControls.UIRadioButton rbParaSimple;
		private Janus.Windows.EditControls.UIRadioButton rbParaComplex;
		private Janus.Windows.GridEX.EditControls.NumericEditBox txtFromChapter;
		private Janus.Windows.GridEX.EditControls.NumericEditBox txtFromVerse;
		private Janus.Windows.GridEX.EditControls.NumericEditBox txtToVerse;
		private Janus.Windows.GridEX.EditControls.NumericEditBox txtToChapter;
		private Janus.Windows.EditControls.UIGroupBox gpFormat;
		private Janus.Windows.EditControls.UICheckBox chkHTML;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Besides building controls, this wires the Click, Load and Closing handlers and makes
		/// btnOk and btnCancel the Accept and Cancel buttons, so Enter copies and Escape closes.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(frmCopyVerses));
			this.grpCopy = new Janus.Windows.EditControls.UIGroupBox();
			this.txtToVerse = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.txtToChapter = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.txtFromVerse = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.txtFromChapter = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.cboBible = new Janus.Windows.EditControls.UIComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboToBook = new Janus.Windows.EditControls.UIComboBox();
			this.cboFromBook = new Janus.Windows.EditControls.UIComboBox();
			this.rb1Verse = new Janus.Windows.EditControls.UIRadioButton();
			this.rbParaSimple = new Janus.Windows.EditControls.UIRadioButton();
			this.rbParaComplex = new Janus.Windows.EditControls.UIRadioButton();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnOk = new Janus.Windows.EditControls.UIButton();
			this.btnCancel = new Janus.Windows.EditControls.UIButton();
			this.gpFormat = new Janus.Windows.EditControls.UIGroupBox();
			this.chkHTML = new Janus.Windows.EditControls.UICheckBox();
			this.DSCopyVerseSetting = new CopyVerseSetting();
			((System.ComponentModel.ISupportInitialize)(this.grpCopy)).BeginInit();
			this.grpCopy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpFormat)).BeginInit();
			this.gpFormat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DSCopyVerseSetting)).BeginInit();
			this.SuspendLayout();
			// 
			// grpCopy
			// 
			this.grpCopy.Controls.Add(this.txtToVerse);
			this.grpCopy.Controls.Add(this.txtToChapter);
			this.grpCopy.Controls.Add(this.txtFromVerse);
			this.grpCopy.Controls.Add(this.txtFromChapter);
			this.grpCopy.Controls.Add(this.cboBible);
			this.grpCopy.Controls.Add(this.label2);
			this.grpCopy.Controls.Add(this.label1);
			this.grpCopy.Controls.Add(this.cboToBook);
			this.grpCopy.Controls.Add(this.cboFromBook);
			this.grpCopy.Location = new System.Drawing.Point(8, 8);
			this.grpCopy.Name = "grpCopy";
			this.grpCopy.Size = new System.Drawing.Size(304, 128);
			this.grpCopy.TabIndex = 0;
			this.grpCopy.Text = "Copy Verses";
			this.grpCopy.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// txtToVerse
			// 
			this.txtToVerse.AutoScroll = false;
			this.txtToVerse.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtToVerse.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtToVerse.AutoScrollPosition = new System.Drawing.Point(0, 0);
			this.txtToVerse.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.txtToVerse.Location = new System.Drawing.Point(200, 64);
			this.txtToVerse.Name = "txtToVerse";
			this.txtToVerse.Size = new System.Drawing.Size(32, 20);
			this.txtToVerse.TabIndex = 12;
			this.txtToVerse.Text = "1";
			this.txtToVerse.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.txtToVerse.Value = ((System.Int16)(1));
			this.txtToVerse.ValueType = Janus.Windows.GridEX.NumericEditValueType.System_Int16;
			this.txtToVerse.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// txtToChapter
			// 
			this.txtToChapter.AutoScroll = false;
			this.txtToChapter.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtToChapter.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtToChapter.AutoScrollPosition = new System.Drawing.Point(0, 0);
			this.txtToChapter.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.txtToChapter.Location = new System.Drawing.Point(160, 64);
			this.txtToChapter.Name = "txtToChapter";
			this.txtToChapter.Size = new System.Drawing.Size(32, 20);
			this.txtToChapter.TabIndex = 11;
			this.txtToChapter.Text = "1";
			this.txtToChapter.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.txtToChapter.Value = ((System.Int16)(1));
			this.txtToChapter.ValueType = Janus.Windows.GridEX.NumericEditValueType.System_Int16;
			this.txtToChapter.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// txtFromVerse
			// 
			this.txtFromVerse.AutoScroll = false;
			this.txtFromVerse.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtFromVerse.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtFromVerse.AutoScrollPosition = new System.Drawing.Point(0, 0);
			this.txtFromVerse.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.txtFromVerse.Location = new System.Drawing.Point(200, 32);
			this.txtFromVerse.Name = "txtFromVerse";
			this.txtFromVerse.Size = new System.Drawing.Size(32, 20);
			this.txtFromVerse.TabIndex = 10;
			this.txtFromVerse.Text = "1";
			this.txtFromVerse.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.txtFromVerse.Value = ((System.Int16)(1));
			this.txtFromVerse.ValueType = Janus.Windows.GridEX.NumericEditValueType.System_Int16;
			this.txtFromVerse.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// txtFromChapter
			// 
			this.txtFromChapter.AutoScroll = false;
			this.txtFromChapter.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtFromChapter.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtFromChapter.AutoScrollPosition = new System.Drawing.Point(0, 0);
			this.txtFromChapter.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.txtFromChapter.Location = new System.Drawing.Point(160, 32);
			this.txtFromChapter.Name = "txtFromChapter";
			this.txtFromChapter.Size = new System.Drawing.Size(32, 20);
			this.txtFromChapter.TabIndex = 9;
			this.txtFromChapter.Text = "1";
			this.txtFromChapter.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			this.txtFromChapter.Value = ((System.Int16)(1));
			this.txtFromChapter.ValueType = Janus.Windows.GridEX.NumericEditValueType.System_Int16;
			this.txtFromChapter.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// cboBible
			// 
			this.cboBible.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
			this.cboBible.HoverMode = Janus.Windows.EditControls.HoverMode.Default;
			this.cboBible.Location = new System.Drawing.Point(48, 96);
			this.cboBible.Name = "cboBible";
			this.cboBible.SelectedValue = "";
			this.cboBible.Size = new System.Drawing.Size(248, 20);
			this.cboBible.TabIndex = 8;
			this.cboBible.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 7;
			this.label2.Text = "From";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 16);
			this.label1.TabIndex = 6;
			this.label1.Text = "To";
			// 
			// cboToBook
			// 
			this.cboToBook.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
			this.cboToBook.HoverMode = Janus.Windows.EditControls.HoverMode.Default;
			this.cboToBook.Location = new System.Drawing.Point(48, 64);
			this.cboToBook.MaxDropDownItems = 16;
			this.cboToBook.Name = "cboToBook";
			this.cboToBook.SelectedValue = "";
			this.cboToBook.Size = new System.Drawing.Size(104, 20);
			this.cboToBook.TabIndex = 3;
			this.cboToBook.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// cboFromBook
			// 
			this.cboFromBook.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDown;
			this.cboFromBook.HoverMode = Janus.Windows.EditControls.HoverMode.Default;
			this.cboFromBook.Location = new System.Drawing.Point(48, 32);
			this.cboFromBook.MaxDropDownItems = 16;
			this.cboFromBook.Name = "cboFromBook";
			this.cboFromBook.SelectedValue = "";
			this.cboFromBook.Size = new System.Drawing.Size(104, 20);
			this.cboFromBook.TabIndex = 0;
			this.cboFromBook.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb1Verse
			// 
			this.rb1Verse.Checked = true;
			this.rb1Verse.Location = new System.Drawing.Point(48, 24);
			this.rb1Verse.Name = "rb1Verse";
			this.rb1Verse.Size = new System.Drawing.Size(216, 16);
			this.rb1Verse.TabIndex = 8;
			this.rb1Verse.TabStop = true;
			this.rb1Verse.Text = "1 Verse per line";
			// 
			// rbParaSimple
			// 
			this.rbParaSimple.Location = new System.Drawing.Point(48, 48);
			this.rbParaSimple.Name = "rbParaSimple";
			this.rbParaSimple.Size = new System.Drawing.Size(216, 16);
			this.rbParaSimple.TabIndex = 9;
			this.rbParaSimple.Text = "Paragraph Simple / No Verse Numbers";
			// 
			// rbParaComplex
			// 
			this.rbParaComplex.Location = new System.Drawing.Point(48, 72);
			this.rbParaComplex.Name = "rbParaComplex";
			this.rbParaComplex.Size = new System.Drawing.Size(240, 16);
			this.rbParaComplex.TabIndex = 10;
			this.rbParaComplex.Text = "Paragraph Complex / With Verse Numbers";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.rbParaComplex);
			this.uiGroupBox1.Controls.Add(this.rb1Verse);
			this.uiGroupBox1.Controls.Add(this.rbParaSimple);
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 144);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(304, 104);
			this.uiGroupBox1.TabIndex = 11;
			this.uiGroupBox1.Text = "Style";
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(104, 304);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(120, 23);
			this.btnOk.TabIndex = 13;
			this.btnOk.Text = "&Copy to Clipboard";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(240, 304);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Ca&ncel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// gpFormat
			// 
			this.gpFormat.Controls.Add(this.chkHTML);
			this.gpFormat.Location = new System.Drawing.Point(8, 256);
			this.gpFormat.Name = "gpFormat";
			this.gpFormat.Size = new System.Drawing.Size(304, 40);
			this.gpFormat.TabIndex = 15;
			this.gpFormat.Text = "Format";
			this.gpFormat.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// chkHTML
			// 
			this.chkHTML.Location = new System.Drawing.Point(48, 12);
			this.chkHTML.Name = "chkHTML";
			this.chkHTML.Size = new System.Drawing.Size(240, 23);
			this.chkHTML.TabIndex = 0;
			this.chkHTML.Text = "HTML Formatted  (Otherwise simple text)";
			// 
			// DSCopyVerseSetting
			// 
			this.DSCopyVerseSetting.DataSetName = "CopyVerseSetting";
			this.DSCopyVerseSetting.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// frmCopyVerses
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 334);
			this.ControlBox = false;
			this.Controls.Add(this.gpFormat);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.grpCopy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmCopyVerses";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Copy a Range of Verses";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmCopyVerses_Closing);
			this.Load += new System.EventHandler(this.frmCopyVerses_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpCopy)).EndInit();
			this.grpCopy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpFormat)).EndInit();
			this.gpFormat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DSCopyVerseSetting)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Empty; all setup happens in the constructor.
		/// </summary>
		private void frmCopyVerses_Load(object sender, System.EventArgs e)
		{
		}

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Close raises Closing, so cancelling still saves the current choices.
            this.Close();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.btnOk.Text = "Please Wait";
                this.btnOk.Enabled = false;
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Lets the new button text and wait cursor paint before the copy work takes over
                // the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Bible bible = Core.Objects.BibleCollection.Instance[this.cboBible.SelectedIndex];
                string strVerseRange = "";
                // Book indexes are zero-based in the combos but one-based for VerseExists and
                // GetVerseRange. Chapter and verse text is already one-based and is passed as
                // shown.
                int fromBook = this.cboFromBook.SelectedIndex + 1;
                // int.Parse throws on an empty or non-numeric box, and the catch below reports
                // that as a momentary problem.
                int fromChapter = int.Parse(txtFromChapter.Text);
                int fromVerse = int.Parse(txtFromVerse.Text);
                int toBook = this.cboToBook.SelectedIndex + 1;
                int toChapter = int.Parse(txtToChapter.Text);
                int toVerse = int.Parse(txtToVerse.Text);

                // Complex is what "1 Verse per line" maps to.
                ChapterDisplayType format = ChapterDisplayType.Complex;
                // Each test overrides the default only when its radio is checked.
                if (this.rbParaComplex.Checked == true) format = ChapterDisplayType.ParaComplex;
                if (this.rbParaSimple.Checked == true) format = ChapterDisplayType.ParaSimple;

                // Both ends are checked before any text is built, so a bad reference produces only
                // a warning and keeps the dialog open.
                if (bible.VerseExists(fromBook, fromChapter, fromVerse) == false)
                {
                    // The message pairs the book as displayed with the one-based numbers typed,
                    // such as a book name followed by 3:40.
                    System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}:{2} does not exist.", this.cboFromBook.Text, fromChapter, fromVerse), "Setting Incorrect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (bible.VerseExists(toBook, toChapter, toVerse) == false)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("{0} {1}:{2} does not exist.", this.cboToBook.Text, toChapter, toVerse), "Setting Incorrect", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // The last argument tells GetVerseRange whether to build HTML or plain text.
                strVerseRange = bible.GetVerseRange(fromBook, fromChapter, fromVerse, toBook, toChapter, toVerse, format, this.chkHTML.Checked);

                // The same checkbox chooses both the text GetVerseRange builds and the clipboard
                // format it is placed under.
                if (this.chkHTML.Checked == true)
                {
                    GeneralTools.CopyHtmlToClipBoard(strVerseRange);
                }
                else
                {
                    // The true argument keeps the text on the clipboard after the application
                    // exits.
                    System.Windows.Forms.Clipboard.SetDataObject(strVerseRange, true);

                }
                // Closing after a successful copy also runs the Closing handler, which saves these
                // choices for the next open.
                this.Close();

            }
            catch (Exception ex)
            {
                // Any failure, including a parse error, lands here and leaves the dialog open for
                // another try.
                MessageBox.Show("There was a momentary problem. Please try again.\n\n" + ex.Message);
            }
            finally
            {
                // This runs on the early returns as well, so the button is always re-enabled.
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                this.btnOk.Text = "Copy to Clipboard";
                this.btnOk.Enabled = true;

            }
        }

        /// <summary>
        /// Runs on every close, including Cancel and Escape, so the last choices are saved whether
        /// or not anything was copied.
        /// </summary>
        private void frmCopyVerses_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stores the zero-based position, the same form the constructor puts back into
            // SelectedIndex.
            this.DSCopyVerseSetting.Setting[0].FromBook = this.cboFromBook.SelectedIndex;
            
            // Converts the shown one-based values back to the stored zero-based form. A shown
            // verse 5 is stored as 4. A box left empty keeps the value stored before.
            int shown;
            if (int.TryParse(this.txtFromChapter.Text, out shown)) this.DSCopyVerseSetting.Setting[0].FromChapter = shown - 1 ;
            if (int.TryParse(this.txtFromVerse.Text, out shown)) this.DSCopyVerseSetting.Setting[0].FromVerse = shown - 1;
            this.DSCopyVerseSetting.Setting[0].ToBook = this.cboToBook.SelectedIndex;

            if (int.TryParse(this.txtToChapter.Text, out shown)) this.DSCopyVerseSetting.Setting[0].ToChapter = shown - 1;
            if (int.TryParse(this.txtToVerse.Text, out shown)) this.DSCopyVerseSetting.Setting[0].ToVerse = shown - 1;

            // If no radio is checked, Setting keeps its previous value.
            if(this.rb1Verse.Checked == true)
            {
                this.DSCopyVerseSetting.Setting[0].Setting = 0;
            }

            if (this.rbParaSimple.Checked == true)
            {
                this.DSCopyVerseSetting.Setting[0].Setting = 1;
            }

            if (this.rbParaComplex.Checked == true)
            {
                this.DSCopyVerseSetting.Setting[0].Setting = 2;
            }

            // Inverse of the mapping in the constructor: checked is stored as 0, unchecked as 1.
            if(this.chkHTML.Checked == true)
            {
                this.DSCopyVerseSetting.Setting[0].Format = 0;
            }
            else
            {
                this.DSCopyVerseSetting.Setting[0].Format = 1;
            }
            // AcceptChanges commits the edits so the row is written in its unchanged state.
            this.DSCopyVerseSetting.Setting.AcceptChanges();
            this.DSCopyVerseSetting.Setting.EndInit();

            // Overwrites the file at the same path the constructor reads, so the next open starts
            // from these values.
            this.DSCopyVerseSetting.WriteXml(Core.Common.Config.CopyVerseDatasetPath);
        }
	}
}
