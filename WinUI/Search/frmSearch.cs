/*
 * A search window with tabs for Bible text, reference topics, commentaries and Strong's numbers.
 * On Load it applies the style preferences, fills the search combos from the saved history, places
 * the book choosers and HTML panes, and then selects the tab given by SearchTabToShow. Bible and
 * commentary searches read the match type from a combo and call SearchHelper. They pass the result
 * to FormMain.UpdateSearch and then reload the history. A reference lookup runs in steps: typing
 * fills the topics, picking a topic fills the sources, and clicking a source sends a module code
 * and key to FormMain. The Strong's tab reruns its search on each key release and on each radio
 * change, and its result links load a single entry into the detail pane.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Core.Common;

namespace WinUI.Search
{
	public class frmSearch : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.ImageList ilFormatting;
		internal System.Windows.Forms.ImageList ilStandard;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList ilNavigate;
	
		private System.Windows.Forms.ComboBox cboSearchCommentaryText;
		private System.Windows.Forms.ComboBox cboSearchCommentaryType;
		private System.Windows.Forms.ComboBox cboSearchReference;
		private System.Windows.Forms.ListBox lstReferenceWords;
		/// <summary>
		/// This is set by the caller. DoBibleSearch, DoCOMSearch and the reference-click handler
		/// call it without a null check, so it must be assigned before any search or reference
		/// click.
		/// </summary>
		public MainForm FormMain;
		private System.Windows.Forms.ListBox lstReferenceFinds;
		private System.Windows.Forms.TextBox txtSearchStrongs;
		private System.Windows.Forms.RadioButton rbGreek;
		private System.Windows.Forms.RadioButton rbHebrew;
		private System.Windows.Forms.ToolTip toolTip;
		private Janus.Windows.UI.Tab.UITab tabContainerMain;
		private Janus.Windows.UI.Tab.UITabPage tpBible;
		private Janus.Windows.UI.Tab.UITabPage tpRef;
		private Janus.Windows.UI.Tab.UITabPage tpCom;
		private Janus.Windows.UI.Tab.UITabPage tpStrong;
		private Janus.Windows.EditControls.UIGroupBox gpSearch;
		private System.Windows.Forms.ComboBox cboSearchBibleText;
		private System.Windows.Forms.ComboBox cboSearchBibleType;
		private Janus.Windows.EditControls.UIGroupBox gpReference;
		private Janus.Windows.EditControls.UIGroupBox gpReferenceResults;
		private Janus.Windows.EditControls.UIGroupBox gpCommentary;
		private Janus.Windows.EditControls.UIGroupBox gpStrong;
		private Janus.Windows.EditControls.UIGroupBox gpStrongsResults;
		private Janus.Windows.EditControls.UIGroupBox gpStrongsDetail;
		private Janus.Windows.EditControls.UIButton btnSearchBible;
		private Janus.Windows.EditControls.UIButton btnSearchCommentary;
		/// <summary>
		/// InitializeComponent sets TabVisible to false on this page, so it stays hidden from the
		/// tab strip.
		/// </summary>
		private Janus.Windows.UI.Tab.UITabPage tpISB;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private TextBox textBox1;

		/// <summary>
		/// Stays true until the end of Load. The tab handler uses it to tell the initial tab
		/// selection from a user's click.
		/// </summary>
		private bool loading = true;
		/// <summary>
		/// The book choosers are created here but are only placed on the Bible and Commentary pages
		/// in AddBooksChoosers. Their selected books and SearchBookID feed the two search calls.
		/// </summary>
		private ucBooksChooser bcBible = new ucBooksChooser();
		private ucBooksChooser bcCom   = new ucBooksChooser();
		/// <summary>
		/// This pane holds the Strong's results list. Its link clicks go to htmlStrong_OnClickLink,
		/// which renders one entry into htmlStrongDetail.
		/// </summary>
		private Core.UserControls.WebBrowserUI.HtmlControl htmlStrong	   = new Core.UserControls.WebBrowserUI.HtmlControl();			
		private Core.UserControls.WebBrowserUI.HtmlControl htmlStrongDetail = new Core.UserControls.WebBrowserUI.HtmlControl();	
		/// <summary>
		/// The tab handler sets this before the install check, so the check runs at most once for
		/// each form instance, whether or not Strong's is installed.
		/// </summary>
		private bool hasShownNoStrongsMessage = false;

		/// <summary>
		/// This is a tab index in TabPages order: 0 Bible, 1 Reference, 2 Commentary, 3 Strong's.
		/// It must be set before Load.
		/// </summary>
		public int SearchTabToShow = 0;		
		/// <summary>
		/// This holds the preset text from SetBibleSearchText. It is read only in Load, where an
		/// empty value leaves the placeholder in place.
		/// </summary>
		private string bibleSearchText	= "";
		/// <summary>
		/// One helper instance serves all four search kinds on this form.
		/// </summary>
		private Core.Search.SearchHelper searchHelper = new Core.Search.SearchHelper();

		public frmSearch()
		{
			// The designer code wires every control event. The choosers and HTML panes are added
			// later, during Load.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSearch));
			this.ilFormatting = new System.Windows.Forms.ImageList(this.components);
			this.ilStandard = new System.Windows.Forms.ImageList(this.components);
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ilNavigate = new System.Windows.Forms.ImageList(this.components);
			this.lstReferenceWords = new System.Windows.Forms.ListBox();
			this.cboSearchReference = new System.Windows.Forms.ComboBox();
			this.lstReferenceFinds = new System.Windows.Forms.ListBox();
			this.cboSearchCommentaryText = new System.Windows.Forms.ComboBox();
			this.cboSearchCommentaryType = new System.Windows.Forms.ComboBox();
			this.rbHebrew = new System.Windows.Forms.RadioButton();
			this.rbGreek = new System.Windows.Forms.RadioButton();
			this.txtSearchStrongs = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tabContainerMain = new Janus.Windows.UI.Tab.UITab();
			this.tpBible = new Janus.Windows.UI.Tab.UITabPage();
			this.gpSearch = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSearchBible = new Janus.Windows.EditControls.UIButton();
			this.cboSearchBibleText = new System.Windows.Forms.ComboBox();
			this.cboSearchBibleType = new System.Windows.Forms.ComboBox();
			this.tpRef = new Janus.Windows.UI.Tab.UITabPage();
			this.gpReferenceResults = new Janus.Windows.EditControls.UIGroupBox();
			this.gpReference = new Janus.Windows.EditControls.UIGroupBox();
			this.tpCom = new Janus.Windows.UI.Tab.UITabPage();
			this.gpCommentary = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSearchCommentary = new Janus.Windows.EditControls.UIButton();
			this.tpStrong = new Janus.Windows.UI.Tab.UITabPage();
			this.gpStrongsDetail = new Janus.Windows.EditControls.UIGroupBox();
			this.gpStrongsResults = new Janus.Windows.EditControls.UIGroupBox();
			this.gpStrong = new Janus.Windows.EditControls.UIGroupBox();
			this.tpISB = new Janus.Windows.UI.Tab.UITabPage();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.tabContainerMain)).BeginInit();
			this.tabContainerMain.SuspendLayout();
			this.tpBible.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpSearch)).BeginInit();
			this.gpSearch.SuspendLayout();
			this.tpRef.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpReferenceResults)).BeginInit();
			this.gpReferenceResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpReference)).BeginInit();
			this.gpReference.SuspendLayout();
			this.tpCom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpCommentary)).BeginInit();
			this.gpCommentary.SuspendLayout();
			this.tpStrong.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gpStrongsDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gpStrongsResults)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gpStrong)).BeginInit();
			this.gpStrong.SuspendLayout();
			this.tpISB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// ilNavigate
			// 
			this.ilNavigate.ImageSize = new System.Drawing.Size(16, 16);
			this.ilNavigate.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilNavigate.ImageStream")));
			this.ilNavigate.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lstReferenceWords
			// 
			this.lstReferenceWords.DisplayMember = "Topic";
			this.lstReferenceWords.Location = new System.Drawing.Point(8, 56);
			this.lstReferenceWords.Name = "lstReferenceWords";
			this.lstReferenceWords.Size = new System.Drawing.Size(192, 108);
			this.lstReferenceWords.TabIndex = 2;
			this.lstReferenceWords.ValueMember = "Topic";
			this.lstReferenceWords.SelectedValueChanged += new System.EventHandler(this.lstReferenceWords_SelectedValueChanged);
			// 
			// cboSearchReference
			// 
			this.cboSearchReference.Location = new System.Drawing.Point(8, 16);
			this.cboSearchReference.Name = "cboSearchReference";
			this.cboSearchReference.Size = new System.Drawing.Size(192, 21);
			this.cboSearchReference.TabIndex = 1;
			this.cboSearchReference.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSearchReference_KeyUp);
			// 
			// lstReferenceFinds
			// 
			this.lstReferenceFinds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lstReferenceFinds.Location = new System.Drawing.Point(8, 16);
			this.lstReferenceFinds.Name = "lstReferenceFinds";
			this.lstReferenceFinds.Size = new System.Drawing.Size(342, 147);
			this.lstReferenceFinds.TabIndex = 3;
			this.lstReferenceFinds.SelectedIndexChanged += new System.EventHandler(this.lstReferenceFinds_SelectedIndexChanged);
			// 
			// cboSearchCommentaryText
			// 
			this.cboSearchCommentaryText.Location = new System.Drawing.Point(8, 16);
			this.cboSearchCommentaryText.Name = "cboSearchCommentaryText";
			this.cboSearchCommentaryText.Size = new System.Drawing.Size(352, 21);
			this.cboSearchCommentaryText.TabIndex = 1;
			this.cboSearchCommentaryText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSearchCommentaryText_KeyUp);
			// 
			// cboSearchCommentaryType
			// 
			this.cboSearchCommentaryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchCommentaryType.Items.AddRange(new object[] {
            "Any Word",
            "All Words",
            "Exact Phrase"});
			this.cboSearchCommentaryType.Location = new System.Drawing.Point(368, 16);
			this.cboSearchCommentaryType.Name = "cboSearchCommentaryType";
			this.cboSearchCommentaryType.Size = new System.Drawing.Size(112, 21);
			this.cboSearchCommentaryType.TabIndex = 2;
			// 
			// rbHebrew
			// 
			this.rbHebrew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbHebrew.Location = new System.Drawing.Point(320, 16);
			this.rbHebrew.Name = "rbHebrew";
			this.rbHebrew.Size = new System.Drawing.Size(144, 24);
			this.rbHebrew.TabIndex = 2;
			this.rbHebrew.Text = "Hebrew Old Testament";
			this.rbHebrew.CheckedChanged += new System.EventHandler(this.rbHebrew_CheckedChanged);
			// 
			// rbGreek
			// 
			this.rbGreek.Checked = true;
			this.rbGreek.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbGreek.Location = new System.Drawing.Point(176, 16);
			this.rbGreek.Name = "rbGreek";
			this.rbGreek.Size = new System.Drawing.Size(144, 24);
			this.rbGreek.TabIndex = 1;
			this.rbGreek.TabStop = true;
			this.rbGreek.Text = "Greek New Testament";
			this.rbGreek.CheckedChanged += new System.EventHandler(this.rbGreek_CheckedChanged);
			// 
			// txtSearchStrongs
			// 
			this.txtSearchStrongs.Location = new System.Drawing.Point(8, 16);
			this.txtSearchStrongs.Name = "txtSearchStrongs";
			this.txtSearchStrongs.Size = new System.Drawing.Size(152, 20);
			this.txtSearchStrongs.TabIndex = 0;
			this.txtSearchStrongs.Text = "";
			this.txtSearchStrongs.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchStrongs_KeyUp);
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 2500;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ShowAlways = true;
			// 
			// tabContainerMain
			// 
			this.tabContainerMain.Controls.Add(this.tpBible);
			this.tabContainerMain.Controls.Add(this.tpRef);
			this.tabContainerMain.Controls.Add(this.tpCom);
			this.tabContainerMain.Controls.Add(this.tpStrong);
			this.tabContainerMain.Controls.Add(this.tpISB);
			this.tabContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabContainerMain.Location = new System.Drawing.Point(0, 0);
			this.tabContainerMain.Name = "tabContainerMain";
			this.tabContainerMain.Size = new System.Drawing.Size(592, 502);
			this.tabContainerMain.TabIndex = 15;
			this.tabContainerMain.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpBible,
            this.tpRef,
            this.tpCom,
            this.tpStrong,
            this.tpISB});
			this.tabContainerMain.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.tabContainerMain_SelectedTabChanged);
			// 
			// tpBible
			// 
			this.tpBible.Controls.Add(this.gpSearch);
			this.tpBible.Location = new System.Drawing.Point(1, 21);
			this.tpBible.Name = "tpBible";
			this.tpBible.Size = new System.Drawing.Size(588, 455);
			this.tpBible.TabIndex = 0;
			this.tpBible.Text = "Search Bibles";
			// 
			// gpSearch
			// 
			this.gpSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
			this.gpSearch.BackColor = System.Drawing.Color.Transparent;
			this.gpSearch.Controls.Add(this.btnSearchBible);
			this.gpSearch.Controls.Add(this.cboSearchBibleText);
			this.gpSearch.Controls.Add(this.cboSearchBibleType);
			this.gpSearch.Location = new System.Drawing.Point(8, 8);
			this.gpSearch.Name = "gpSearch";
			this.gpSearch.Size = new System.Drawing.Size(574, 48);
			this.gpSearch.TabIndex = 1;
			this.gpSearch.Text = "Search";
			this.gpSearch.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSearchBible
			// 
			this.btnSearchBible.Location = new System.Drawing.Point(488, 16);
			this.btnSearchBible.Name = "btnSearchBible";
			this.btnSearchBible.Size = new System.Drawing.Size(75, 23);
			this.btnSearchBible.TabIndex = 3;
			this.btnSearchBible.Text = "Search";
			this.btnSearchBible.Click += new System.EventHandler(this.btnSearchBible_Click);
			// 
			// cboSearchBibleText
			// 
			this.cboSearchBibleText.Location = new System.Drawing.Point(8, 16);
			this.cboSearchBibleText.Name = "cboSearchBibleText";
			this.cboSearchBibleText.Size = new System.Drawing.Size(352, 21);
			this.cboSearchBibleText.TabIndex = 1;
			this.cboSearchBibleText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboSearchBibleText_KeyUp);
			// 
			// cboSearchBibleType
			// 
			this.cboSearchBibleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchBibleType.Items.AddRange(new object[] {
            "Any Word",
            "All Words",
            "Exact Phrase"});
			this.cboSearchBibleType.Location = new System.Drawing.Point(368, 16);
			this.cboSearchBibleType.Name = "cboSearchBibleType";
			this.cboSearchBibleType.Size = new System.Drawing.Size(112, 21);
			this.cboSearchBibleType.TabIndex = 2;
			// 
			// tpRef
			// 
			this.tpRef.Controls.Add(this.gpReferenceResults);
			this.tpRef.Controls.Add(this.gpReference);
			this.tpRef.Location = new System.Drawing.Point(1, 21);
			this.tpRef.Name = "tpRef";
			this.tpRef.Size = new System.Drawing.Size(588, 455);
			this.tpRef.TabIndex = 1;
			this.tpRef.Text = "Search Reference";
			// 
			// gpReferenceResults
			// 
			this.gpReferenceResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
			this.gpReferenceResults.BackColor = System.Drawing.Color.Transparent;
			this.gpReferenceResults.Controls.Add(this.lstReferenceFinds);
			this.gpReferenceResults.Location = new System.Drawing.Point(224, 8);
			this.gpReferenceResults.Name = "gpReferenceResults";
			this.gpReferenceResults.Size = new System.Drawing.Size(358, 176);
			this.gpReferenceResults.TabIndex = 5;
			this.gpReferenceResults.Text = "References Found - Click to View in the Main Window";
			this.gpReferenceResults.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gpReference
			// 
			this.gpReference.BackColor = System.Drawing.Color.Transparent;
			this.gpReference.Controls.Add(this.lstReferenceWords);
			this.gpReference.Controls.Add(this.cboSearchReference);
			this.gpReference.Location = new System.Drawing.Point(8, 8);
			this.gpReference.Name = "gpReference";
			this.gpReference.Size = new System.Drawing.Size(208, 176);
			this.gpReference.TabIndex = 4;
			this.gpReference.Text = "Search All References for Key Words";
			this.gpReference.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// tpCom
			// 
			this.tpCom.Controls.Add(this.gpCommentary);
			this.tpCom.Location = new System.Drawing.Point(1, 21);
			this.tpCom.Name = "tpCom";
			this.tpCom.Size = new System.Drawing.Size(588, 455);
			this.tpCom.TabIndex = 2;
			this.tpCom.Text = "Search Commentaries";
			// 
			// gpCommentary
			// 
			this.gpCommentary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
			this.gpCommentary.BackColor = System.Drawing.Color.Transparent;
			this.gpCommentary.Controls.Add(this.btnSearchCommentary);
			this.gpCommentary.Controls.Add(this.cboSearchCommentaryType);
			this.gpCommentary.Controls.Add(this.cboSearchCommentaryText);
			this.gpCommentary.Location = new System.Drawing.Point(8, 8);
			this.gpCommentary.Name = "gpCommentary";
			this.gpCommentary.Size = new System.Drawing.Size(574, 48);
			this.gpCommentary.TabIndex = 2;
			this.gpCommentary.Text = "Search";
			this.gpCommentary.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSearchCommentary
			// 
			this.btnSearchCommentary.Location = new System.Drawing.Point(488, 16);
			this.btnSearchCommentary.Name = "btnSearchCommentary";
			this.btnSearchCommentary.Size = new System.Drawing.Size(75, 23);
			this.btnSearchCommentary.TabIndex = 3;
			this.btnSearchCommentary.Text = "Search";
			this.btnSearchCommentary.Click += new System.EventHandler(this.btnSearchCommentary_Click);
			// 
			// tpStrong
			// 
			this.tpStrong.Controls.Add(this.gpStrongsDetail);
			this.tpStrong.Controls.Add(this.gpStrongsResults);
			this.tpStrong.Controls.Add(this.gpStrong);
			this.tpStrong.Location = new System.Drawing.Point(1, 21);
			this.tpStrong.Name = "tpStrong";
			this.tpStrong.Size = new System.Drawing.Size(588, 478);
			this.tpStrong.TabIndex = 3;
			this.tpStrong.Text = "Search Strong\'s Numbers";
			// 
			// gpStrongsDetail
			// 
			this.gpStrongsDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gpStrongsDetail.BackColor = System.Drawing.Color.Transparent;
			this.gpStrongsDetail.Location = new System.Drawing.Point(368, 64);
			this.gpStrongsDetail.Name = "gpStrongsDetail";
			this.gpStrongsDetail.Size = new System.Drawing.Size(214, 406);
			this.gpStrongsDetail.TabIndex = 6;
			this.gpStrongsDetail.Text = "Details";
			this.gpStrongsDetail.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gpStrongsResults
			// 
			this.gpStrongsResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Bottom)));
			this.gpStrongsResults.BackColor = System.Drawing.Color.Transparent;
			this.gpStrongsResults.Location = new System.Drawing.Point(7, 64);
			this.gpStrongsResults.Name = "gpStrongsResults";
			this.gpStrongsResults.Size = new System.Drawing.Size(352, 406);
			this.gpStrongsResults.TabIndex = 5;
			this.gpStrongsResults.Text = "Results";
			this.gpStrongsResults.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gpStrong
			// 
			this.gpStrong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
			this.gpStrong.BackColor = System.Drawing.Color.Transparent;
			this.gpStrong.Controls.Add(this.txtSearchStrongs);
			this.gpStrong.Controls.Add(this.rbHebrew);
			this.gpStrong.Controls.Add(this.rbGreek);
			this.gpStrong.Location = new System.Drawing.Point(8, 8);
			this.gpStrong.Name = "gpStrong";
			this.gpStrong.Size = new System.Drawing.Size(574, 48);
			this.gpStrong.TabIndex = 4;
			this.gpStrong.Text = "Search Strong\'s Numbers for Words or Numbers";
			this.gpStrong.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// tpISB
			// 
			this.tpISB.Controls.Add(this.uiGroupBox1);
			this.tpISB.Location = new System.Drawing.Point(1, 21);
			this.tpISB.Name = "tpISB";
			this.tpISB.Size = new System.Drawing.Size(588, 464);
			this.tpISB.TabIndex = 4;
			this.tpISB.TabVisible = false;
			this.tpISB.Text = "Search ISB";
			this.tpISB.ToolTipText = "Search International Study Bible Encyclopedia";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.uiGroupBox1.Controls.Add(this.textBox1);
			this.uiGroupBox1.Location = new System.Drawing.Point(8, 8);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(168, 48);
			this.uiGroupBox1.TabIndex = 5;
			this.uiGroupBox1.Text = "Enter any word";
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(8, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(152, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			// 
			// frmSearch
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 502);
			this.Controls.Add(this.tabContainerMain);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmSearch";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Search Center";
			this.Load += new System.EventHandler(this.frmSearch_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSearch_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.tabContainerMain)).EndInit();
			this.tabContainerMain.ResumeLayout(false);
			this.tpBible.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpSearch)).EndInit();
			this.gpSearch.ResumeLayout(false);
			this.tpRef.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpReferenceResults)).EndInit();
			this.gpReferenceResults.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpReference)).EndInit();
			this.gpReference.ResumeLayout(false);
			this.tpCom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpCommentary)).EndInit();
			this.gpCommentary.ResumeLayout(false);
			this.tpStrong.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gpStrongsDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gpStrongsResults)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gpStrong)).EndInit();
			this.gpStrong.ResumeLayout(false);
			this.tpISB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSearch_Load(object sender, System.EventArgs e)
		{
			// This overrides the CenterScreen start position set in the designer.
			this.Left = 0;
			this.Top  = 0;
			
			// These preference styles replace the Office2003 styles that the designer assigned.
			tabContainerMain.VisualStyle  = Preferences.Instance.TabVisualStyle;
			gpCommentary.VisualStyle	  = Preferences.Instance.PanelVisualStyle;
			gpReference.VisualStyle		  = Preferences.Instance.PanelVisualStyle;
			gpReferenceResults.VisualStyle= Preferences.Instance.PanelVisualStyle;
			gpSearch.VisualStyle		  = Preferences.Instance.PanelVisualStyle;
			gpStrong.VisualStyle		  = Preferences.Instance.PanelVisualStyle;
			gpStrongsDetail.VisualStyle	  = Preferences.Instance.PanelVisualStyle;
			gpStrongsResults.VisualStyle  = Preferences.Instance.PanelVisualStyle;
			
			// Index 0 is "Any Word". Without a selection the combo Text would be empty when
			// DoBibleSearch parses it.
			this.cboSearchBibleType.SelectedIndex = 0;							
			// Each restore ends by calling Select on its own combo, so after these three calls the
			// reference combo is the last one selected.
			RestorePreviousBibleSearches();
			RestorePreviousCommentarySearches();
			RestorePreviousReferenceSearches();
			Application.DoEvents();
			AddBooksChoosers();
			ToolTips();
			AddStrongsHtmlControl();

			// Text from SetBibleSearchText replaces the placeholder only if it was set before Load
			// runs.
			if (bibleSearchText!="")
				this.cboSearchBibleText.Text = bibleSearchText;

			
			// From here on, the tab handler tests the live SelectedIndex instead of
			// SearchTabToShow.
			loading = false;
			Application.DoEvents();

		}

		#region Restore Previous Search History
		/// <summary>
		/// The list is cleared before reloading from MySearchHistory, so repeated calls do not pile
		/// up duplicate entries. DoBibleSearch calls this with the query just run, so the combo
		/// keeps showing it.
		/// </summary>
		public void RestorePreviousBibleSearches(string textToShow)
		{
			cboSearchBibleText.Items.Clear();
			foreach(SearchHistory history in Preferences.Instance.MySearchHistory)				
				cboSearchBibleText.Items.Add(history.Query);
			
			cboSearchBibleText.Text = textToShow;
			cboSearchBibleText.Select();
		}
		
		public void RestorePreviousBibleSearches()
		{
			RestorePreviousBibleSearches("Enter words here");
		}
			
		
		/// <summary>
		/// The type combo is also reset to index 0, so each commentary search is followed by a
		/// return to "Any Word".
		/// </summary>
		public void RestorePreviousCommentarySearches(string textToShow)
		{
			this.cboSearchCommentaryType.SelectedIndex = 0;
			cboSearchCommentaryText.Items.Clear();
			foreach(SearchHistory history in Preferences.Instance.MySearchHistory)
				cboSearchCommentaryText.Items.Add(history.Query);						
			
			cboSearchCommentaryText.Text = textToShow;
			cboSearchCommentaryText.Select();
		}
		
		public void RestorePreviousCommentarySearches()
		{	
			this.RestorePreviousCommentarySearches("Enter words here");
		}
		
		/// <summary>
		/// Items are appended without clearing the list first, so each call adds the full history
		/// again.
		/// </summary>
		public void RestorePreviousReferenceSearches(string textToShow)
		{
			foreach(SearchHistory history in Preferences.Instance.MySearchHistory)
				cboSearchReference.Items.Add(history.Query);						
			
			cboSearchReference.Text = textToShow;
			cboSearchReference.Select();
		}


		public void RestorePreviousReferenceSearches()
		{	
			this.RestorePreviousReferenceSearches("Enter words here");
		}
		#endregion 

		#region Add Books Chooser Control
		/// <summary>
		/// Each chooser sits 15 pixels below its search group and keeps all four anchors, so it
		/// resizes when the tab handler changes the form height.
		/// </summary>
		private void AddBooksChoosers()
		{
			bcBible.Left   = gpSearch.Left;
			bcBible.Top    = gpSearch.Top + gpSearch.Height + 15;
			// The chooser fills down to 25 pixels above the form bottom. The gpSearch top of 8 and
			// height of 48 put Top at 71, so a Height of 480 gives 480 - 71 - 25 = 384.
			bcBible.Height = this.Height - bcBible.Top - 25;
			bcBible.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			// Pages 0 and 2 are tpBible and tpCom by the AddRange order.
			this.tabContainerMain.TabPages[0].Controls.Add(bcBible);

			bcCom.Left   = gpCommentary.Left;
			bcCom.Top    = gpCommentary.Top + gpCommentary.Height + 15;
			bcCom.Height = this.Height - bcCom.Top - 25;
			// Only bcCom has its SearchType set here. bcBible keeps the chooser's default.
			bcCom.SearchType = ucBooksChooser.SearchBookType.Commentary;
			bcCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabContainerMain.TabPages[2].Controls.Add(bcCom);

			// This raises SelectedTabChanged while loading is still true, which the Strong's check
			// depends on.
			tabContainerMain.SelectedIndex = SearchTabToShow;			
		}
		#endregion

		#region Add Strongs Html Controls
		/// <summary>
		/// Only htmlStrong gets a link handler. No handler is attached to htmlStrongDetail here.
		/// </summary>
		private void AddStrongsHtmlControl()
		{
			htmlStrong.OnClickLink +=new Core.UserControls.WebBrowserUI.OnClickLinkEventHandler(htmlStrong_OnClickLink);			
			gpStrongsResults.Controls.Add(htmlStrong);			
			htmlStrong.Dock = DockStyle.Fill;
			
			gpStrongsDetail.Controls.Add(htmlStrongDetail);			
			htmlStrongDetail.Dock = DockStyle.Fill;
		}
		#endregion

		private void ToolTips()
		{
			// The hint shows that the box accepts a number or a word.
			toolTip.SetToolTip(this.txtSearchStrongs, "eg. '123' or 'Love'");
		}

		/// <summary>
		/// load in the request
		/// </summary>
		public void SetBibleSearchText(string Text)
		{
			// The text is only stored. Load copies it into the Bible combo, so a call made after
			// Load has no visible effect.
			this.bibleSearchText = Text;
		}

		#region Bible
		private void btnSearchBible_Click(object sender, System.EventArgs e)
		{
			// The trimmed text is written back to the combo, so the check and the search both see
			// it. A value of only spaces becomes "" and shows the message.
			this.cboSearchBibleText.Text = this.cboSearchBibleText.Text.Trim();
			// "Enter words here" must match the placeholder passed by
			// RestorePreviousBibleSearches, or the placeholder itself gets searched.
			if(this.cboSearchBibleText.Text != "" && this.cboSearchBibleText.Text!="Enter words here")
				DoBibleSearch();
			else
				MessageBox.Show("Please enter search a word(s)", "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void DoBibleSearch()
		{			
			// The combo text with spaces removed must name a QueryType member, so "Exact Phrase"
			// parses as ExactPhrase. Renaming an item in the combo breaks the parse. An empty Text
			// would throw, which is why Load sets SelectedIndex to 0 first.
			Core.Search.QueryType type = (Core.Search.QueryType) System.Enum.Parse(typeof(Core.Search.QueryType), this.cboSearchBibleType.Text.Replace(" ", ""));			
			// The AppStarting cursor, the "Working..." caption and the disabled button tell the
			// user the search is running. The disabled button also blocks a second click.
			Cursor.Current = Cursors.AppStarting;
			this.btnSearchBible.Text = "Working...";
			this.btnSearchBible.Enabled  = false;
			// Pending messages are processed so the caption and the disabled state are painted
			// before SearchBooks blocks the thread.
			Application.DoEvents();

			// Do search
			string queryResult = searchHelper.SearchBooks(bcBible.SelectedBooksInArrayFormat,
				                                          type,
														  cboSearchBibleText.Text,
														  bcBible.SearchBookID);

			// Update main form
			FormMain.UpdateSearch(cboSearchBibleText.Text, queryResult);

			// reset Search form back to normal			
			this.btnSearchBible.Text = "Search";
			// The button is re-enabled only after UpdateSearch returns. An exception in either
			// call would leave it disabled.
			this.btnSearchBible.Enabled  = true;
			Application.DoEvents();
			// update history for searches
			RestorePreviousBibleSearches(cboSearchBibleText.Text);
			// A notification window shows the query that finished.
			WinUI.Help.MSNForm form = new WinUI.Help.MSNForm();
			form.SetText("Search Complete for\n" + cboSearchBibleText.Text +"\nSee search window for results.");
			form.Animate();			
			// Bringing the form to the front keeps it above the main window after that window has
			// been updated.
			this.BringToFront();
		}

		/// <summary>
		/// The Focused test limits the shortcut to key releases made while the combo itself has
		/// focus.
		/// </summary>
		private void cboSearchBibleText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter runs the search through the button's trim and placeholder checks.
			if(e.KeyCode == Keys.Enter && cboSearchBibleText.Focused)
				btnSearchBible_Click(sender, e);
		}
		#endregion

		#region Commentary
		/// <summary>
		/// Unlike the Bible button, this handler does not trim the text, so "  love" is searched
		/// exactly as typed.
		/// </summary>
		private void btnSearchCommentary_Click(object sender, System.EventArgs e)
		{
			if(this.cboSearchCommentaryText.Text != "" && this.cboSearchCommentaryText.Text!="Enter words here")
				DoCOMSearch();
			else
				MessageBox.Show("Please enter search a word(s)", "Search", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// This follows the same steps as DoBibleSearch, but shows no completion notification and
		/// does not bring the form to the front.
		/// </summary>
		private void DoCOMSearch()
		{			
			// This parses the same way as the Bible search. It relies on
			// RestorePreviousCommentarySearches having set SelectedIndex to 0.
			Core.Search.QueryType type = (Core.Search.QueryType) System.Enum.Parse(typeof(Core.Search.QueryType), this.cboSearchCommentaryType.Text.Replace(" ", ""));			
			Cursor.Current = Cursors.AppStarting;
			this.btnSearchCommentary.Text = "Working...";
			this.btnSearchCommentary.Enabled  = false;
			Application.DoEvents();

			// Do search
			string queryResult = searchHelper.SearchCommentary(bcCom.SelectedBooksInArrayFormat,
				type,
				cboSearchCommentaryText.Text,
				bcCom.SearchBookID);

			// Update main form
			FormMain.UpdateSearch(cboSearchCommentaryText.Text, queryResult);

			// reset Search form back to normal			
			this.btnSearchCommentary.Text = "Search";
			this.btnSearchCommentary.Enabled  = true;
			// The history reload that follows also resets the type combo to "Any Word".
			Application.DoEvents();
			// update history for searches
			RestorePreviousCommentarySearches(cboSearchCommentaryText.Text);
		}

		private void cboSearchCommentaryText_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// There is no focus test here, unlike the Bible combo.
			if(e.KeyCode == Keys.Enter)
				btnSearchCommentary_Click(sender, e);
		}
		#endregion

		#region Reference
		/// <summary>
		/// The topic query runs on every key release, so the list follows the text as it is typed.
		/// </summary>
		private void cboSearchReference_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Empty text clears the topic list rather than querying with no words.
			if(cboSearchReference.Text != "")
			{
				// Both members are reset before each rebind so the list shows the Topic field.
				lstReferenceWords.DisplayMember = "Topic";
				lstReferenceWords.ValueMember = "Topic";
				// Rebinding can change the selected topic and raise SelectedValueChanged, which
				// runs DoREFSearch for the new topic.
				lstReferenceWords.DataSource = searchHelper.ReferenceWords(cboSearchReference.Text);
			}
			else
				lstReferenceWords.DataSource = null;
		}
		
		private void DoREFSearch()
		{
			// The list's Text is the Topic field of the selected item, because of DisplayMember.
			string word = lstReferenceWords.Text;
			lstReferenceFinds.DataSource = searchHelper.ReferenceAuthors(word);
		}

		private void lstReferenceWords_SelectedValueChanged(object sender, System.EventArgs e)
		{
			DoREFSearch();
		}

		private void lstReferenceFinds_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Assigning DataSource in DoREFSearch also raises this event. The focus check keeps a
			// rebind from sending a reference to the main window unless the user clicked the list.
			if(!this.lstReferenceFinds.Focused) return;

			// The upper-case copy is used only for the module-name checks. The original text
			// supplies the key.
			string reference	= lstReferenceFinds.Text.ToUpper();
			string referenceAll = lstReferenceFinds.Text;
			// The key is the text before the first '-', trimmed, so "Love - Easton" gives "Love".
			string bookKey		= referenceAll.Split('-')[0].Trim();
			string moduleName   = "";
			
			// make reference module name from string
			if(reference.IndexOf("TORREY")  > 0)
				moduleName = "TTT";
			if(reference.IndexOf("SMITH")    > 0)
				moduleName = "SBD";
			if(reference.IndexOf("EASTON")   > 0)
				moduleName = "EBD";
			if(reference.IndexOf("NAVE")     > 0)
				moduleName = "NTB";
			if(reference.IndexOf("HITCHCOCK")> 0)
				moduleName = "HBD";

			FormMain.HandleRefExternalClickRequestFromSearch(moduleName, bookKey);
		}

		#endregion

		#region Strongs
		/// <summary>
		/// Every key release reruns the search, so results follow the text as it is typed.
		/// </summary>
		private void txtSearchStrongs_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			DoStrongSearch();
		}

		/// <summary>
		/// The text is passed to SearchStrongs exactly as typed. The Greek radio selects GNT, and
		/// otherwise the search uses OT.
		/// </summary>
		private void DoStrongSearch()
		{
			// With empty text the previous results stay on screen.
			if(this.txtSearchStrongs.Text != "")
			{
				string html = "";
				if(this.rbGreek.Checked)
					html = searchHelper.SearchStrongs( this.txtSearchStrongs.Text,
												 Core.Search.AncientLanguage.GNT);
				else
					html = searchHelper.SearchStrongs( this.txtSearchStrongs.Text,
							                     Core.Search.AncientLanguage.OT);

                                          
				// Focus returns to the text box so typing can continue after navigation.
				GeneralTools.CreateHTMLFileAndNavigateToIt(htmlStrong, html, "");						
				txtSearchStrongs.Focus();
			}
		}

		/// <summary>
		/// Switching radios raises CheckedChanged on both buttons, one unchecking and one checking,
		/// so the search runs twice for each switch.
		/// </summary>
		private void rbGreek_CheckedChanged(object sender, System.EventArgs e)
		{
			DoStrongSearch();
		}

		private void rbHebrew_CheckedChanged(object sender, System.EventArgs e)
		{
			DoStrongSearch();
		}
		#endregion

		#region OnClickEvent Handling
		/// <summary>
		/// People can click on the Num's or the words but we must always get the strong's number
		/// </summary>
		private void htmlStrong_OnClickLink(object source, Core.UserControls.WebBrowserUI.OnClickEventArgs e)
		{
			// tgreek|123
			// thebrew|123
			string url = e.URL;
			// The link must contain '|' with an integer after it, as in "GREEK|123", which gives
			// GNT number 123. Any first part other than "GREEK" is looked up as OT.
			string numToLookUp = url.Split('|')[1];
		
			// The comparison is exact and case-sensitive against "GREEK". Convert.ToInt32 throws
			// if the part after '|' is not an integer.
			if(url.Split('|')[0]=="GREEK")
				GeneralTools.CreateHTMLFileAndNavigateToIt(htmlStrongDetail, 
                                searchHelper.SingleStrongHtml(Core.Search.AncientLanguage.GNT, 
														Convert.ToInt32(numToLookUp)), "");
			else
				GeneralTools.CreateHTMLFileAndNavigateToIt(htmlStrongDetail, 
                             searchHelper.SingleStrongHtml(Core.Search.AncientLanguage.OT, 
														Convert.ToInt32(numToLookUp)), "");
				
			
		}
		#endregion

		#region Tab Control Handling
		/// <summary>
		/// The handler runs both for the tab selection made in AddBooksChoosers during Load and for
		/// later clicks by the user.
		/// </summary>
		private void tabContainerMain_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
		{
			// resize window based upon tab being used															   
			if(e.Page == tpRef)
				this.Height = 272;
			else
				this.Height = 480;

			// If Strongs is not installed then show a warning and take user to AddFromCD
			if(loading && SearchTabToShow == 3 && !hasShownNoStrongsMessage || 
				!loading && tabContainerMain.SelectedIndex == 3 && !hasShownNoStrongsMessage)
			{	
				hasShownNoStrongsMessage = true;
				if(!GeneralTools.IsInstalled(IsInstalledType.StrongsNumbers))
				{
					MessageBox.Show(this, "Strong's Numbers (strong.bib) is not installed.\n\nClick OK to add it from your CD, or to get the CD.", "Not Installed", MessageBoxButtons.OK, MessageBoxIcon.Information);
					WinUI.AddFromCD.frmAddFromCD form = new WinUI.AddFromCD.frmAddFromCD();
					form.ShowDialog();
					
					// The panels are disabled after the dialog closes, whatever the dialog did.
					gpStrong.Enabled          = false;
					gpStrongsDetail.Enabled   = false;
					gpStrongsResults.Enabled  = false;
				}
			}
		}
		#endregion

		private void frmSearch_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Marking the event handled stops the default help popup.
			hlpevent.Handled = true;
			// Handling the event first stops the default help popup, and then OpenHelp opens the
			// application's help instead.
			WinUI.Help.Helper.OpenHelp(1);
		}

		
	}
}
