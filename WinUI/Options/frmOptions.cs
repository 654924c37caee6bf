/*
 * Edits the shared Preferences.Instance settings live from a modal dialog split into General,
 * Themes and Privacy pages. On Load, InitializeSettings takes a backup of the preferences and
 * copies their values into the controls while the loading flag holds the change handlers back.
 * After that, each handler writes the user's change straight into Preferences, and most then call
 * ParentFormToControl.RefreshMainFormWithNewPreferences so the main window shows it at once.
 * Cancel restores the backup and refreshes again, while OK only refreshes. ParentFormToControl
 * must be set before the dialog is used, since many handlers call it without checking for null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;
using System.IO;

using Core.Common;
using WinUI.Help;

namespace WinUI.Options
{
	public class frmOptions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picGeneral;
		private System.Windows.Forms.PictureBox picTheme;
		/// <summary>
		/// Hidden picture box whose image is the hover version of picGeneral; picThemea and
		/// picPrivacya do the same for the other two navigation pictures.
		/// </summary>
		private System.Windows.Forms.PictureBox picGenerala;
		private System.Windows.Forms.PictureBox picThemea;
		private System.Windows.Forms.Panel pnlGeneral;
		private System.Windows.Forms.Panel pnlThemes;
		private System.Windows.Forms.Panel pnlNavigate;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cboBookNameSize;
        private System.Windows.Forms.TextBox txtNumberOfHistoryItems;
		private System.Windows.Forms.Label label3;
        /// <summary>
        /// Hidden holder for a navigation picture's normal image while the mouse is over it; all
        /// three hover pairs share it, so they depend on each MouseEnter being followed by its
        /// MouseLeave.
        /// </summary>
        private System.Windows.Forms.PictureBox picBackup;
		private System.Windows.Forms.ComboBox cboShowPlusMinus;
        private System.Windows.Forms.ListBox lstColors;
        private System.Windows.Forms.Label lblColorsDescription;
        private System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.ComboBox cboMenuAnimation;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.PictureBox picPrivacy;
        private System.Windows.Forms.PictureBox picPrivacya;
        private System.Windows.Forms.Panel pnlPrivacy;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ColorDialog colorDialog;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.ComboBox cboScrollBars;
        private System.Windows.Forms.Label lblFontStyle;
        private System.Windows.Forms.PictureBox picBackground;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtNumberOfSearchItems;
        private System.Windows.Forms.TextBox txtMaxSearchVerses;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chkYellowPopups;
        private System.Windows.Forms.ComboBox cboRefLinkPosition;
        internal System.Windows.Forms.ComboBox cboTabVisualStyle;
		internal System.Windows.Forms.ComboBox cboVisualStyle;
        private Janus.Windows.EditControls.UIButton btnOk;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnChangeColor;
        private Janus.Windows.EditControls.UIButton btnFont;
        private Janus.Windows.EditControls.UIButton btnBackground;
        private Janus.Windows.EditControls.UIButton btnClearImage;
        private Janus.Windows.EditControls.UIButton btnClearHistory;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Main window that handlers refresh after changing a preference; it is dereferenced
		/// without a null check.
		/// </summary>
		public MainForm ParentFormToControl = null;
		/// <summary>
		/// Starts true so events raised while controls are filled from Preferences do not write
		/// values back or refresh the main form; frmOptions_Load sets it false once
		/// InitializeSettings returns.
		/// </summary>
		private bool loading = true;

		#region form construction / destruction code
		public frmOptions()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region code for controls below
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOptions));
            this.picTheme = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlNavigate = new System.Windows.Forms.Panel();
            this.picPrivacy = new System.Windows.Forms.PictureBox();
            this.picGeneral = new System.Windows.Forms.PictureBox();
            this.picGenerala = new System.Windows.Forms.PictureBox();
            this.picThemea = new System.Windows.Forms.PictureBox();
            this.pnlGeneral = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboRefLinkPosition = new System.Windows.Forms.ComboBox();
            this.chkYellowPopups = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtMaxSearchVerses = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNumberOfSearchItems = new System.Windows.Forms.TextBox();
            this.cboShowPlusMinus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumberOfHistoryItems = new System.Windows.Forms.TextBox();
            this.cboBookNameSize = new System.Windows.Forms.ComboBox();
            this.pnlThemes = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnClearImage = new Janus.Windows.EditControls.UIButton();
            this.btnBackground = new Janus.Windows.EditControls.UIButton();
            this.picBackground = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnChangeColor = new Janus.Windows.EditControls.UIButton();
            this.lblColorsDescription = new System.Windows.Forms.Label();
            this.lstColors = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cboTabVisualStyle = new System.Windows.Forms.ComboBox();
            this.cboScrollBars = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboMenuAnimation = new System.Windows.Forms.ComboBox();
            this.cboVisualStyle = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnFont = new Janus.Windows.EditControls.UIButton();
            this.lblFontStyle = new System.Windows.Forms.Label();
            this.picBackup = new System.Windows.Forms.PictureBox();
            this.picPrivacya = new System.Windows.Forms.PictureBox();
            this.pnlPrivacy = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btnClearHistory = new Janus.Windows.EditControls.UIButton();
            this.label6 = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnOk = new Janus.Windows.EditControls.UIButton();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.pnlNavigate.SuspendLayout();
            this.pnlGeneral.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlThemes.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlPrivacy.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTheme
            // 
            this.picTheme.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTheme.Image = ((System.Drawing.Image)(resources.GetObject("picTheme.Image")));
            this.picTheme.Location = new System.Drawing.Point(7, 118);
            this.picTheme.Name = "picTheme";
            this.picTheme.Size = new System.Drawing.Size(65, 50);
            this.picTheme.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTheme.TabIndex = 1;
            this.picTheme.TabStop = false;
            this.picTheme.Click += new System.EventHandler(this.picTheme_Click);
            this.picTheme.MouseEnter += new System.EventHandler(this.picTheme_MouseEnter);
            this.picTheme.MouseLeave += new System.EventHandler(this.picTheme_MouseLeave);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.MediumBlue;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(96, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(344, 32);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "General";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlNavigate
            // 
            this.pnlNavigate.BackColor = System.Drawing.Color.White;
            this.pnlNavigate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNavigate.Controls.Add(this.picPrivacy);
            this.pnlNavigate.Controls.Add(this.picGeneral);
            this.pnlNavigate.Controls.Add(this.picTheme);
            this.pnlNavigate.ForeColor = System.Drawing.Color.Blue;
            this.pnlNavigate.Location = new System.Drawing.Point(8, 7);
            this.pnlNavigate.Name = "pnlNavigate";
            this.pnlNavigate.Size = new System.Drawing.Size(80, 297);
            this.pnlNavigate.TabIndex = 2;
            // 
            // picPrivacy
            // 
            this.picPrivacy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPrivacy.Image = ((System.Drawing.Image)(resources.GetObject("picPrivacy.Image")));
            this.picPrivacy.Location = new System.Drawing.Point(7, 187);
            this.picPrivacy.Name = "picPrivacy";
            this.picPrivacy.Size = new System.Drawing.Size(65, 50);
            this.picPrivacy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPrivacy.TabIndex = 2;
            this.picPrivacy.TabStop = false;
            this.picPrivacy.Click += new System.EventHandler(this.picPrivacy_Click);
            this.picPrivacy.MouseEnter += new System.EventHandler(this.picPrivacy_MouseEnter);
            this.picPrivacy.MouseLeave += new System.EventHandler(this.picPrivacy_MouseLeave);
            // 
            // picGeneral
            // 
            this.picGeneral.BackColor = System.Drawing.Color.White;
            this.picGeneral.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGeneral.ForeColor = System.Drawing.Color.Blue;
            this.picGeneral.Image = ((System.Drawing.Image)(resources.GetObject("picGeneral.Image")));
            this.picGeneral.Location = new System.Drawing.Point(7, 45);
            this.picGeneral.Name = "picGeneral";
            this.picGeneral.Size = new System.Drawing.Size(65, 50);
            this.picGeneral.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGeneral.TabIndex = 0;
            this.picGeneral.TabStop = false;
            this.picGeneral.Click += new System.EventHandler(this.picGeneral_Click);
            this.picGeneral.MouseEnter += new System.EventHandler(this.picGeneral_MouseEnter);
            this.picGeneral.MouseLeave += new System.EventHandler(this.picGeneral_MouseLeave);
            // 
            // picGenerala
            // 
            this.picGenerala.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGenerala.Image = ((System.Drawing.Image)(resources.GetObject("picGenerala.Image")));
            this.picGenerala.Location = new System.Drawing.Point(608, 8);
            this.picGenerala.Name = "picGenerala";
            this.picGenerala.Size = new System.Drawing.Size(65, 50);
            this.picGenerala.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picGenerala.TabIndex = 4;
            this.picGenerala.TabStop = false;
            this.picGenerala.Visible = false;
            // 
            // picThemea
            // 
            this.picThemea.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picThemea.Image = ((System.Drawing.Image)(resources.GetObject("picThemea.Image")));
            this.picThemea.Location = new System.Drawing.Point(536, 16);
            this.picThemea.Name = "picThemea";
            this.picThemea.Size = new System.Drawing.Size(65, 50);
            this.picThemea.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picThemea.TabIndex = 5;
            this.picThemea.TabStop = false;
            this.picThemea.Visible = false;
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.BackColor = System.Drawing.Color.White;
            this.pnlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGeneral.Controls.Add(this.groupBox1);
            this.pnlGeneral.Location = new System.Drawing.Point(96, 48);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(344, 256);
            this.pnlGeneral.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboRefLinkPosition);
            this.groupBox1.Controls.Add(this.chkYellowPopups);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.txtMaxSearchVerses);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtNumberOfSearchItems);
            this.groupBox1.Controls.Add(this.cboShowPlusMinus);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtNumberOfHistoryItems);
            this.groupBox1.Controls.Add(this.cboBookNameSize);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 240);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General";
            // 
            // cboRefLinkPosition
            // 
            this.cboRefLinkPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRefLinkPosition.Items.AddRange(new object[] {
            "Show verse reference links below the verse.",
            "Show verse reference links to the right of the verse."});
            this.cboRefLinkPosition.Location = new System.Drawing.Point(16, 24);
            this.cboRefLinkPosition.Name = "cboRefLinkPosition";
            this.cboRefLinkPosition.Size = new System.Drawing.Size(304, 21);
            this.cboRefLinkPosition.TabIndex = 1;
            this.cboRefLinkPosition.SelectionChangeCommitted += new System.EventHandler(this.cboRefLinkPosition_SelectionChangeCommitted);
            // 
            // chkYellowPopups
            // 
            this.chkYellowPopups.Location = new System.Drawing.Point(16, 208);
            this.chkYellowPopups.Name = "chkYellowPopups";
            this.chkYellowPopups.Size = new System.Drawing.Size(296, 24);
            this.chkYellowPopups.TabIndex = 7;
            this.chkYellowPopups.Text = "Show yellow verse popups when I hover over a link.";
            this.chkYellowPopups.CheckedChanged += new System.EventHandler(this.chkYellowPopups_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(64, 184);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(256, 23);
            this.label9.TabIndex = 7;
            this.label9.Text = "Max Bible verses to return per search.";
            // 
            // txtMaxSearchVerses
            // 
            this.txtMaxSearchVerses.Location = new System.Drawing.Point(16, 184);
            this.txtMaxSearchVerses.Name = "txtMaxSearchVerses";
            this.txtMaxSearchVerses.Size = new System.Drawing.Size(40, 20);
            this.txtMaxSearchVerses.TabIndex = 6;
            this.txtMaxSearchVerses.Text = "250";
            this.txtMaxSearchVerses.TextChanged += new System.EventHandler(this.txtMaxSearchVerses_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(64, 152);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(256, 23);
            this.label8.TabIndex = 5;
            this.label8.Text = "Number of MySearch items to remember.";
            // 
            // txtNumberOfSearchItems
            // 
            this.txtNumberOfSearchItems.Location = new System.Drawing.Point(16, 152);
            this.txtNumberOfSearchItems.Name = "txtNumberOfSearchItems";
            this.txtNumberOfSearchItems.Size = new System.Drawing.Size(40, 20);
            this.txtNumberOfSearchItems.TabIndex = 5;
            this.txtNumberOfSearchItems.Text = "10";
            this.txtNumberOfSearchItems.TextChanged += new System.EventHandler(this.txtNumberOfSearchItems_TextChanged);
            // 
            // cboShowPlusMinus
            // 
            this.cboShowPlusMinus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShowPlusMinus.Items.AddRange(new object[] {
            "Show Plus/Minus pictures in Navigator (Uses extra space).",
            "Don\'t show Plus/Minus pictures in Navigator (Compact view)."});
            this.cboShowPlusMinus.Location = new System.Drawing.Point(16, 88);
            this.cboShowPlusMinus.Name = "cboShowPlusMinus";
            this.cboShowPlusMinus.Size = new System.Drawing.Size(304, 21);
            this.cboShowPlusMinus.TabIndex = 3;
            this.cboShowPlusMinus.SelectionChangeCommitted += new System.EventHandler(this.cboShowPlusMinus_SelectionChangeCommitted);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(64, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 23);
            this.label3.TabIndex = 2;
            this.label3.Text = "Number of MyHistory items to remember.";
            // 
            // txtNumberOfHistoryItems
            // 
            this.txtNumberOfHistoryItems.Location = new System.Drawing.Point(16, 120);
            this.txtNumberOfHistoryItems.Name = "txtNumberOfHistoryItems";
            this.txtNumberOfHistoryItems.Size = new System.Drawing.Size(40, 20);
            this.txtNumberOfHistoryItems.TabIndex = 4;
            this.txtNumberOfHistoryItems.Text = "100";
            this.txtNumberOfHistoryItems.TextChanged += new System.EventHandler(this.txtNumberOfHistoryItems_TextChanged);
            // 
            // cboBookNameSize
            // 
            this.cboBookNameSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBookNameSize.Items.AddRange(new object[] {
            "Show short book names in Navigator and MyHistory",
            "Show long book names in Navigator and MyHistory"});
            this.cboBookNameSize.Location = new System.Drawing.Point(16, 56);
            this.cboBookNameSize.Name = "cboBookNameSize";
            this.cboBookNameSize.Size = new System.Drawing.Size(304, 21);
            this.cboBookNameSize.TabIndex = 2;
            this.cboBookNameSize.SelectionChangeCommitted += new System.EventHandler(this.cboBookNameSize_SelectionChangeCommitted);
            // 
            // pnlThemes
            // 
            this.pnlThemes.BackColor = System.Drawing.Color.White;
            this.pnlThemes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlThemes.Controls.Add(this.groupBox5);
            this.pnlThemes.Controls.Add(this.groupBox2);
            this.pnlThemes.Controls.Add(this.groupBox3);
            this.pnlThemes.Controls.Add(this.groupBox4);
            this.pnlThemes.Location = new System.Drawing.Point(456, 48);
            this.pnlThemes.Name = "pnlThemes";
            this.pnlThemes.Size = new System.Drawing.Size(344, 256);
            this.pnlThemes.TabIndex = 6;
            this.pnlThemes.Visible = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnClearImage);
            this.groupBox5.Controls.Add(this.btnBackground);
            this.groupBox5.Controls.Add(this.picBackground);
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox5.Location = new System.Drawing.Point(176, 96);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(160, 48);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Background Picture";
            // 
            // btnClearImage
            // 
            this.btnClearImage.Image = ((System.Drawing.Image)(resources.GetObject("btnClearImage.Image")));
            this.btnClearImage.Location = new System.Drawing.Point(120, 16);
            this.btnClearImage.Name = "btnClearImage";
            this.btnClearImage.Size = new System.Drawing.Size(32, 23);
            this.btnClearImage.TabIndex = 5;
            this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
            // 
            // btnBackground
            // 
            this.btnBackground.Location = new System.Drawing.Point(80, 16);
            this.btnBackground.Name = "btnBackground";
            this.btnBackground.Size = new System.Drawing.Size(32, 23);
            this.btnBackground.TabIndex = 4;
            this.btnBackground.Text = "...";
            this.btnBackground.Click += new System.EventHandler(this.btnBackground_Click);
            // 
            // picBackground
            // 
            this.picBackground.Location = new System.Drawing.Point(4, 20);
            this.picBackground.Name = "picBackground";
            this.picBackground.Size = new System.Drawing.Size(68, 19);
            this.picBackground.TabIndex = 4;
            this.picBackground.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnChangeColor);
            this.groupBox2.Controls.Add(this.lblColorsDescription);
            this.groupBox2.Controls.Add(this.lstColors);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(8, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(328, 80);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Text Colors";
            // 
            // btnChangeColor
            // 
            this.btnChangeColor.Location = new System.Drawing.Point(248, 48);
            this.btnChangeColor.Name = "btnChangeColor";
            this.btnChangeColor.Size = new System.Drawing.Size(75, 23);
            this.btnChangeColor.TabIndex = 2;
            this.btnChangeColor.Text = "Change";
            this.btnChangeColor.Click += new System.EventHandler(this.btnChangeColor_Click);
            // 
            // lblColorsDescription
            // 
            this.lblColorsDescription.BackColor = System.Drawing.Color.White;
            this.lblColorsDescription.Location = new System.Drawing.Point(160, 16);
            this.lblColorsDescription.Name = "lblColorsDescription";
            this.lblColorsDescription.Size = new System.Drawing.Size(160, 23);
            this.lblColorsDescription.TabIndex = 1;
            this.lblColorsDescription.Text = "Color Goes Here";
            // 
            // lstColors
            // 
            this.lstColors.Items.AddRange(new object[] {
            "General Text",
            "Links",
            "Background"});
            this.lstColors.Location = new System.Drawing.Point(8, 16);
            this.lstColors.Name = "lstColors";
            this.lstColors.Size = new System.Drawing.Size(144, 43);
            this.lstColors.TabIndex = 1;
            this.lstColors.SelectedIndexChanged += new System.EventHandler(this.lstColors_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cboTabVisualStyle);
            this.groupBox3.Controls.Add(this.cboScrollBars);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cboMenuAnimation);
            this.groupBox3.Controls.Add(this.cboVisualStyle);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox3.Location = new System.Drawing.Point(8, 152);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 96);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Main Form Controls Visual Feel";
            // 
            // cboTabVisualStyle
            // 
            this.cboTabVisualStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTabVisualStyle.Items.AddRange(new object[] {
            "Flat",
            "Light3D",
            "Normal",
            "Office2003"});
            this.cboTabVisualStyle.Location = new System.Drawing.Point(217, 21);
            this.cboTabVisualStyle.Name = "cboTabVisualStyle";
            this.cboTabVisualStyle.Size = new System.Drawing.Size(88, 21);
            this.cboTabVisualStyle.TabIndex = 7;
            this.cboTabVisualStyle.SelectedIndexChanged += new System.EventHandler(this.cboTabVisualStyle_SelectedIndexChanged);
            // 
            // cboScrollBars
            // 
            this.cboScrollBars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboScrollBars.Items.AddRange(new object[] {
            "STANDARD XP",
            "SOFT BUTTONFACE",
            "SOFT BLUE",
            "SANDY RED",
            "NEON BLUE",
            "GREY OUTLINE",
            "PURPLE",
            "GOLD"});
            this.cboScrollBars.Location = new System.Drawing.Point(120, 69);
            this.cboScrollBars.Name = "cboScrollBars";
            this.cboScrollBars.Size = new System.Drawing.Size(200, 21);
            this.cboScrollBars.TabIndex = 9;
            this.cboScrollBars.SelectedIndexChanged += new System.EventHandler(this.cboScrollBars_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(16, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 16);
            this.label7.TabIndex = 14;
            this.label7.Text = "Scroll Bars:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(8, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 13;
            this.label5.Text = "Visual / Tabs Style:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 16);
            this.label4.TabIndex = 11;
            this.label4.Text = "Menu Animation:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMenuAnimation
            // 
            this.cboMenuAnimation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMenuAnimation.Items.AddRange(new object[] {
            "Default",
            "Fade",
            "None",
            "Random",
            "Slide",
            "System",
            "Unfold"});
            this.cboMenuAnimation.Location = new System.Drawing.Point(120, 45);
            this.cboMenuAnimation.Name = "cboMenuAnimation";
            this.cboMenuAnimation.Size = new System.Drawing.Size(88, 21);
            this.cboMenuAnimation.TabIndex = 8;
            this.cboMenuAnimation.SelectedIndexChanged += new System.EventHandler(this.cboMenuAnimation_SelectedIndexChanged);
            // 
            // cboVisualStyle
            // 
            this.cboVisualStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVisualStyle.Items.AddRange(new object[] {
            "Standard",
            "Office XP",
            "Office2003"});
            this.cboVisualStyle.Location = new System.Drawing.Point(120, 21);
            this.cboVisualStyle.Name = "cboVisualStyle";
            this.cboVisualStyle.Size = new System.Drawing.Size(88, 21);
            this.cboVisualStyle.TabIndex = 6;
            this.cboVisualStyle.SelectionChangeCommitted += new System.EventHandler(this.cboVisualStyle_SelectionChangeCommitted);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnFont);
            this.groupBox4.Controls.Add(this.lblFontStyle);
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox4.Location = new System.Drawing.Point(8, 96);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(160, 48);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Font";
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(80, 15);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(75, 23);
            this.btnFont.TabIndex = 3;
            this.btnFont.Text = "Change";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lblFontStyle
            // 
            this.lblFontStyle.BackColor = System.Drawing.Color.White;
            this.lblFontStyle.Location = new System.Drawing.Point(8, 16);
            this.lblFontStyle.Name = "lblFontStyle";
            this.lblFontStyle.Size = new System.Drawing.Size(56, 23);
            this.lblFontStyle.TabIndex = 4;
            this.lblFontStyle.Text = "Text";
            // 
            // picBackup
            // 
            this.picBackup.BackColor = System.Drawing.SystemColors.Desktop;
            this.picBackup.Location = new System.Drawing.Point(472, 16);
            this.picBackup.Name = "picBackup";
            this.picBackup.Size = new System.Drawing.Size(56, 24);
            this.picBackup.TabIndex = 7;
            this.picBackup.TabStop = false;
            this.picBackup.Visible = false;
            // 
            // picPrivacya
            // 
            this.picPrivacya.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPrivacya.Image = ((System.Drawing.Image)(resources.GetObject("picPrivacya.Image")));
            this.picPrivacya.Location = new System.Drawing.Point(672, 0);
            this.picPrivacya.Name = "picPrivacya";
            this.picPrivacya.Size = new System.Drawing.Size(65, 50);
            this.picPrivacya.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picPrivacya.TabIndex = 8;
            this.picPrivacya.TabStop = false;
            this.picPrivacya.Visible = false;
            // 
            // pnlPrivacy
            // 
            this.pnlPrivacy.BackColor = System.Drawing.Color.White;
            this.pnlPrivacy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrivacy.Controls.Add(this.groupBox7);
            this.pnlPrivacy.Location = new System.Drawing.Point(456, 320);
            this.pnlPrivacy.Name = "pnlPrivacy";
            this.pnlPrivacy.Size = new System.Drawing.Size(344, 256);
            this.pnlPrivacy.TabIndex = 9;
            this.pnlPrivacy.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnClearHistory);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox7.Location = new System.Drawing.Point(8, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(328, 80);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Privacy";
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Location = new System.Drawing.Point(248, 48);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(75, 23);
            this.btnClearHistory.TabIndex = 1;
            this.btnClearHistory.Text = "Clear";
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(240, 32);
            this.label6.TabIndex = 1;
            this.label6.Text = "Clear the history of verses you have visited and searches you have run.";
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // fontDialog
            // 
            this.fontDialog.FontMustExist = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "JPEG|*.jpg|GIF|*.gif";
            this.openFileDialog.Title = "Select Background Picture";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(288, 312);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(368, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(808, 566);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlPrivacy);
            this.Controls.Add(this.picPrivacya);
            this.Controls.Add(this.picBackup);
            this.Controls.Add(this.pnlNavigate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.pnlGeneral);
            this.Controls.Add(this.pnlThemes);
            this.Controls.Add(this.picGenerala);
            this.Controls.Add(this.picThemea);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "My Options";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmOptions_HelpRequested);
            this.pnlNavigate.ResumeLayout(false);
            this.pnlGeneral.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlThemes.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.pnlPrivacy.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void frmOptions_Load(object sender, System.EventArgs e)
		{
			loading = true;
			// The designer lays the pages out side by side on an 808x566 client area; this size
			// leaves only the navigation strip, title, the page slot at 96,48 and the OK/Cancel
			// buttons in view.
			this.Width = 456;
			this.Height = 376;
			InitializeSettings();
			loading = false;
		}

		/// <summary>
		/// Public, so calling it again also takes a new backup, which then becomes the state Cancel
		/// returns to.
		/// </summary>
		public void InitializeSettings()
		{
			// Save preferences as a backup
			Preferences.Instance.SaveBackup();

			// Setup General
			cboBookNameSize.SelectedIndex = 1;
			// Index 1 (long) is set first, so any value other than Short shows the long-names
			// entry.
			if (Preferences.Instance.BookNameSizeType == BookNameSizeType.Short)
				cboBookNameSize.SelectedIndex = 0;
			// These assignments raise TextChanged, but loading is still true, so the validation
			// handlers return without writing anything.
			txtNumberOfHistoryItems.Text = Preferences.Instance.MyHistoryItemsToRemeber.ToString();
			txtNumberOfSearchItems.Text = Preferences.Instance.MySearchHistoryItemsToRemember.ToString();
			txtMaxSearchVerses.Text = Preferences.Instance.MaxSearchResults.ToString();
			cboShowPlusMinus.SelectedIndex = 1;
			if(Preferences.Instance.ShowPlusMinusInTreeviews)
				cboShowPlusMinus.SelectedIndex = 0;
			chkYellowPopups.Checked = Preferences.Instance.ShowYellowHoverPopups;
            // Any value other than BelowVerse selects the second entry, which the handler maps
            // back to NextToVerse.
            if (Preferences.Instance.RefLinkDisplayType == ReferenceLinkDisplayType.BelowVerse)
                cboRefLinkPosition.SelectedIndex = 0;
            else
                cboRefLinkPosition.SelectedIndex = 1;

			
			// Setup visual style select box
			switch(Preferences.Instance.VisualStyle)
			{
				case Janus.Windows.UI.VisualStyle.Standard:
					cboVisualStyle.SelectedIndex = 0;
					break;
				// Windows2000 shares index 0 with Standard; if the user then commits index 0, the
				// handler stores Standard, so Windows2000 is not kept.
				case Janus.Windows.UI.VisualStyle.Windows2000:
					cboVisualStyle.SelectedIndex = 0;
					break;
				case Janus.Windows.UI.VisualStyle.OfficeXP:
					cboVisualStyle.SelectedIndex = 1;
					break;
				case Janus.Windows.UI.VisualStyle.Office2003:
					cboVisualStyle.SelectedIndex = 2;
					break;
			}

			// Setup tab visual style select box
			switch(Preferences.Instance.TabVisualStyle)
			{
				// Indexes follow the item order Flat, Light3D, Normal, Office2003 rather than the
				// order of these cases; a value not listed leaves the box with no selection.
				case Janus.Windows.UI.Tab.TabVisualStyle.Flat:
					cboTabVisualStyle.SelectedIndex = 0;
					break;
				case Janus.Windows.UI.Tab.TabVisualStyle.Office2003:
					cboTabVisualStyle.SelectedIndex = 3;
					break;
				case Janus.Windows.UI.Tab.TabVisualStyle.Normal:
					cboTabVisualStyle.SelectedIndex = 2;
					break;
				case Janus.Windows.UI.Tab.TabVisualStyle.Light3D:
					cboTabVisualStyle.SelectedIndex = 1;
					break;
			}

			// Setup dropdown animation style select box
			switch(Preferences.Instance.DropDownAnimation)
			{
				case Janus.Windows.UI.DropDownAnimation.Default:
					cboMenuAnimation.SelectedIndex = 0;
					break;
				case Janus.Windows.UI.DropDownAnimation.Fade:
					cboMenuAnimation.SelectedIndex = 1;
					break;
				case Janus.Windows.UI.DropDownAnimation.None:
					cboMenuAnimation.SelectedIndex = 2;
					break;
				case Janus.Windows.UI.DropDownAnimation.Random:
					cboMenuAnimation.SelectedIndex = 3;
					break;
				case Janus.Windows.UI.DropDownAnimation.Slide:
					cboMenuAnimation.SelectedIndex = 4;
					break;
				case Janus.Windows.UI.DropDownAnimation.System:
					cboMenuAnimation.SelectedIndex = 5;
					break;
				case Janus.Windows.UI.DropDownAnimation.Unfold:
					cboMenuAnimation.SelectedIndex = 6;
					break;
			}

			// Setup colors
			lstColors.SelectedIndex = 0;

			// Setup font
			try
			{
				// Builds the display font from the stored name and point size, e.g. "Arial" and
				// "12" give 12pt Arial; if parsing or creation throws, the empty catch leaves the
				// dialog's current font.
				fontDialog.Font = new System.Drawing.Font(Preferences.Instance.DisplayFont, float.Parse(Preferences.Instance.DisplayFontSize), GraphicsUnit.Point);
			}
			catch {}
			// The sample label shows the text colour on the background colour, the same pair the
			// Themes page edits.
			lblColorsDescription.BackColor = GeneralTools.HexToColor(Preferences.Instance.BackgroundColor);
			lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
			lblColorsDescription.Font = fontDialog.Font;
			lblFontStyle.Font = fontDialog.Font;
			lblFontStyle.BackColor = GeneralTools.HexToColor(Preferences.Instance.BackgroundColor);
			lblFontStyle.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);

			// Setup scroll bar color
            cboScrollBars.SelectedIndex = cboScrollBars.FindString(Preferences.Instance.ScrollBarColorName);

			// Setup background image
			string picToShow = "";
			// An empty path or a missing file leaves the preview empty, so a stale path does not
			// fail at load.
			if(Preferences.Instance.BackgroundImage != "" && File.Exists(Preferences.Instance.BackgroundImage))
			{
				picToShow = Preferences.Instance.BackgroundImage;
				// A copy is shown, so the picture's file is not kept locked.
				using (Image picture = Image.FromFile(picToShow))
					picBackground.Image = new Bitmap(picture);
			}
		}

		/// <summary>
		/// Used only by Cancel; it skips the refresh while the dialog is still filling its
		/// controls.
		/// </summary>
		private void UpdateMainForm()
		{
			if(loading)
				return;
			ParentFormToControl.RefreshMainFormWithNewPreferences();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Handlers have already written edits into Preferences and refreshed the main window,
			// so the backup must be restored and the window refreshed again to undo what it shows.
			Preferences.Instance.RestoreBackup();
			UpdateMainForm();
			this.Close();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Preferences already hold every edit, so OK writes nothing here; it refreshes the CSS
			// first and then the main window.
			if(loading)
				return;
			GeneralTools.RefreshCSS();
			ParentFormToControl.RefreshMainFormWithNewPreferences();
			this.Close();
		}

		/// <summary>
		/// Each page click hides the other two panels and moves the chosen one to 96,48, the slot
		/// pnlGeneral has in the designer, because the Themes and Privacy panels are placed outside
		/// the visible area.
		/// </summary>
		private void picGeneral_Click(object sender, System.EventArgs e)
		{
			pnlGeneral.Visible = true;
			pnlThemes.Visible = false;
			pnlPrivacy.Visible = false;
			pnlGeneral.Left = 96;
			pnlGeneral.Top = 48;
			lblTitle.Text = "General";
		}

		private void picTheme_Click(object sender, System.EventArgs e)
		{
			pnlGeneral.Visible = false;
			pnlThemes.Visible = true;
			pnlPrivacy.Visible = false;
			pnlThemes.Left = 96;
			pnlThemes.Top = 48;
			lblTitle.Text = "Themes";
		}

		/// <summary>
		/// Saves the normal image in picBackup before showing the hidden hover image; MouseLeave
		/// puts the saved image back.
		/// </summary>
		private void picGeneral_MouseEnter(object sender, System.EventArgs e)
		{
			picBackup.Image = picGeneral.Image;
			picGeneral.Image = picGenerala.Image;
		}

		private void picGeneral_MouseLeave(object sender, System.EventArgs e)
		{
			picGeneral.Image = picBackup.Image;
		}

		private void picTheme_MouseEnter(object sender, System.EventArgs e)
		{
			picBackup.Image = picTheme.Image;				
			picTheme.Image = picThemea.Image;
		}

		private void picTheme_MouseLeave(object sender, System.EventArgs e)
		{
			picTheme.Image = picBackup.Image;
		}

		private void picPrivacy_MouseEnter(object sender, System.EventArgs e)
		{
			picBackup.Image = picPrivacy.Image;				
			picPrivacy.Image = picPrivacya.Image;			
		}

		private void picPrivacy_MouseLeave(object sender, System.EventArgs e)
		{
			picPrivacy.Image = picBackup.Image;	
		}

		private void picPrivacy_Click(object sender, System.EventArgs e)
		{
			pnlGeneral.Visible = false;
			pnlThemes.Visible = false;
			pnlPrivacy.Visible = true;
			pnlPrivacy.Left = 96;
			pnlPrivacy.Top = 48;
			lblTitle.Text = "Privacy";
		}

		/// <summary>
		/// SelectionChangeCommitted fires only when the user picks an item, not when
		/// InitializeSettings sets SelectedIndex; the Text check skips the case with no item
		/// selected.
		/// </summary>
		private void cboBookNameSize_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(!loading)
			{
				if(cboBookNameSize.Text != "")
				{
					if(cboBookNameSize.SelectedIndex == 0)
						Preferences.Instance.BookNameSizeType = BookNameSizeType.Short;
					else
						Preferences.Instance.BookNameSizeType = BookNameSizeType.Long;
				}
			}
		}

		private void cboShowPlusMinus_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(!loading)
			{
				if(cboShowPlusMinus.Text != "")
				{
					if(cboShowPlusMinus.SelectedIndex == 0)
						Preferences.Instance.ShowPlusMinusInTreeviews = true;
					else
						Preferences.Instance.ShowPlusMinusInTreeviews = false;
				}
			}
		}

		/// <summary>
		/// Empty text returns early so the user can clear the box before typing. Text that is not
		/// numeric or not above 0, e.g. "0", shows a message and resets the box to 100; that
		/// assignment runs this handler again with "100", which stores 100 once more.
		/// </summary>
		private void txtNumberOfHistoryItems_TextChanged(object sender, System.EventArgs e)
		{
			if(txtNumberOfHistoryItems.Text == "")
				return;
			if(loading == false)
			{
				if(GeneralTools.IsNumeric(txtNumberOfHistoryItems.Text) && int.Parse(txtNumberOfHistoryItems.Text) > 0)
				{
					Preferences.Instance.MyHistoryItemsToRemeber = int.Parse(txtNumberOfHistoryItems.Text);
				}
				else
				{
					MessageBox.Show("Please enter a number greater than 0 in the # of History Items box");
					txtNumberOfHistoryItems.Text = "100";
					Preferences.Instance.MyHistoryItemsToRemeber = 100;
					txtNumberOfHistoryItems.Focus();
				}
			}
		}

		/// <summary>
		/// Same validation as the history box, with 10 as the reset value.
		/// </summary>
		private void txtNumberOfSearchItems_TextChanged(object sender, System.EventArgs e)
		{
			if(txtNumberOfSearchItems.Text == "")
				return;
			if(loading == false)
			{
				if(GeneralTools.IsNumeric(txtNumberOfSearchItems.Text) && int.Parse(txtNumberOfSearchItems.Text) > 0)
				{
					Preferences.Instance.MySearchHistoryItemsToRemember = int.Parse(txtNumberOfSearchItems.Text);
				}
				else
				{
					MessageBox.Show("Please enter a number greater than 0 in the # of Search Items box");
					txtNumberOfSearchItems.Text = "10";
					Preferences.Instance.MySearchHistoryItemsToRemember = 10;
					txtNumberOfSearchItems.Focus();
				}
			}
		}

		/// <summary>
		/// Same validation, with 250 as the reset value for the search result limit.
		/// </summary>
		private void txtMaxSearchVerses_TextChanged(object sender, System.EventArgs e)
		{
			if(txtMaxSearchVerses.Text == "")
				return;
			if(loading == false)
			{
				if(GeneralTools.IsNumeric(txtMaxSearchVerses.Text) && int.Parse(txtMaxSearchVerses.Text) > 0)
				{
					Preferences.Instance.MaxSearchResults = int.Parse(txtMaxSearchVerses.Text);
				}
				else
				{
					MessageBox.Show("Please enter a number greater than 0 in the Max Search box");
					txtMaxSearchVerses.Text = "250";
					Preferences.Instance.MaxSearchResults = 250;
					txtMaxSearchVerses.Focus();
				}
			}
		}

        /// <summary>
        /// Guarded by loading like the other handlers; index 0 maps to BelowVerse and any other
        /// index to NextToVerse, then the main window is refreshed.
        /// </summary>
        private void cboRefLinkPosition_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            if (loading == false)
            {
                if (cboRefLinkPosition.SelectedIndex == 0)
                    Preferences.Instance.RefLinkDisplayType = ReferenceLinkDisplayType.BelowVerse;
                else
                    Preferences.Instance.RefLinkDisplayType = ReferenceLinkDisplayType.NextToVerse;

                ParentFormToControl.RefreshMainFormWithNewPreferences();
            }
        }

		/// <summary>
		/// This handler has no loading check, so setting Checked during InitializeSettings writes
		/// back the value just read.
		/// </summary>
		private void chkYellowPopups_CheckedChanged(object sender, System.EventArgs e)
		{
			Preferences.Instance.ShowYellowHoverPopups = this.chkYellowPopups.Checked;
		}

		/// <summary>
		/// Each choice sets the Janus VisualStyle and the matching PanelVisualStyle together so the
		/// two stay in step; Focus returns keyboard focus to the box after the main window refresh.
		/// </summary>
		private void cboVisualStyle_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;
			if(!loading)
			{
				if(cbo.Text != "")
				{
					switch(cbo.SelectedIndex) 
					{
						case 0:
							Preferences.Instance.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
							Preferences.Instance.PanelVisualStyle = PanelVisualStyle.Standard;
							break;
						case 1:
							Preferences.Instance.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
							Preferences.Instance.PanelVisualStyle = PanelVisualStyle.OfficeXP;
							break;
						case 2:
							Preferences.Instance.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
							Preferences.Instance.PanelVisualStyle = PanelVisualStyle.Office2003;
							break;
					}
					ParentFormToControl.RefreshMainFormWithNewPreferences();
					cbo.Focus();
				}
			}
		}

		/// <summary>
		/// SelectedIndexChanged also fires when InitializeSettings sets the index, which is why the
		/// loading check matters here.
		/// </summary>
		private void cboTabVisualStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;
			if(!loading)
			{
				if(cbo.Text != "")
				{
					// The item text with spaces removed is parsed as a TabVisualStyle member name;
					// the items "Flat", "Light3D", "Normal" and "Office2003" parse directly, and
					// Enum.Parse throws for any text that is not a member name.
					Preferences.Instance.TabVisualStyle = (Janus.Windows.UI.Tab.TabVisualStyle)Enum.Parse(typeof(Janus.Windows.UI.Tab.TabVisualStyle), cbo.Text.Replace(" ", ""));

					ParentFormToControl.RefreshMainFormWithNewPreferences();
					cbo.Focus();
				}
			}
		}

		private void cboMenuAnimation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;
			if(!loading)
			{
				if(cbo.Text != "")
				{
					// Item texts match DropDownAnimation member names in the same way; unlike the
					// other style boxes, this handler does not refresh the main window.
					Preferences.Instance.DropDownAnimation = (Janus.Windows.UI.DropDownAnimation)Enum.Parse(typeof(Janus.Windows.UI.DropDownAnimation), cbo.Text.Replace(" ", ""));
					cbo.Focus();
				}
			}
		}

		private void cboScrollBars_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;
			if(!loading)
			{
				if(cbo.Text != "")
				{
                    // The item text itself is stored as the colour name; InitializeSettings finds
                    // it again with FindString, and a name not found gives index -1, which leaves
                    // no item selected.
                    Preferences.Instance.ScrollBarColorName = cbo.Text;
					ParentFormToControl.RefreshMainFormWithNewPreferences();
					cbo.Focus();
				}
			}
		}

		/// <summary>
		/// The Background entry shows its colour through the label's BackColor, so its ForeColor
		/// stays the main text colour.
		/// </summary>
		private void lstColors_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(lstColors.SelectedIndex)
			{
				case 0:
					lblColorsDescription.Text = "Main Text Color";
					lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
					break;
				case 1:
					lblColorsDescription.Text = "Hyperlinks in Text";
					lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.LinksColor);
					break;
				case 2:
					lblColorsDescription.Text = "Text Background Color";
					lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
					break;
			}
		}

		private void btnChangeColor_Click(object sender, System.EventArgs e)
		{
			DialogResult result = colorDialog.ShowDialog(this);
			if(result == DialogResult.OK)
			{
				// The chosen colour is stored as a hex string, the same form HexToColor reads back
				// for the labels.
				string colorHex = GeneralTools.ColorToHex(colorDialog.Color);
				switch(lstColors.SelectedIndex)
				{
					case 0:
						lblColorsDescription.Text = "Main Text Color";
						Preferences.Instance.FontColor = colorHex;
						lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
						break;
					case 1:
						lblColorsDescription.Text = "Hyperlinks in Text";
						Preferences.Instance.LinksColor = colorHex;
						lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.LinksColor);
						break;
					case 2:
						lblColorsDescription.Text = "Text Background Color";
						Preferences.Instance.BackgroundColor = colorHex;
						lblColorsDescription.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
						break;
				}
				// Both preview labels take their background from BackgroundColor after any of the
				// three cases, so a new background shows in each of them; with no list item
				// selected nothing is stored, but the main window is still refreshed.
				lblColorsDescription.BackColor = GeneralTools.HexToColor(Preferences.Instance.BackgroundColor);
				lblFontStyle.BackColor = GeneralTools.HexToColor(Preferences.Instance.BackgroundColor);
				lblFontStyle.ForeColor = GeneralTools.HexToColor(Preferences.Instance.FontColor);
				ParentFormToControl.RefreshMainFormWithNewPreferences();
			}
		}

		private void cboScrollBars_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(!loading)
			{
                Preferences.Instance.ScrollBarColorName = cboScrollBars.Text;
				ParentFormToControl.RefreshMainFormWithNewPreferences();
			}
		}

		private void btnFont_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The dialog starts from the stored font each time. An exception from parsing the
				// size, creating the font or showing the dialog is caught below and shown as a
				// warning.
				fontDialog.Font = new System.Drawing.Font(Preferences.Instance.DisplayFont, float.Parse(Preferences.Instance.DisplayFontSize), GraphicsUnit.Point);
				DialogResult result = fontDialog.ShowDialog(this);
				if(result == DialogResult.OK)
				{
					lblFontStyle.Font = fontDialog.Font;
					lblColorsDescription.Font = fontDialog.Font;
					lblFontStyle.BackColor = GeneralTools.HexToColor(Preferences.Instance.BackgroundColor);
					Preferences.Instance.DisplayFont = fontDialog.Font.Name;
					// The size is saved as its point value in text, e.g. 10.5 becomes "10.5",
					// which float.Parse reads back in InitializeSettings and here.
					Preferences.Instance.DisplayFontSize = fontDialog.Font.SizeInPoints.ToString();
					ParentFormToControl.RefreshMainFormWithNewPreferences();
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message, "Choose Another Font", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnBackground_Click(object sender, System.EventArgs e)
		{
			if(!loading)
			{
				openFileDialog.FileName = Preferences.Instance.BackgroundImage;
				// The dialog opens in a backgrounds folder under the application path, which is
				// created first if it does not exist.
				openFileDialog.InitialDirectory = Path.Combine(Config.ApplicationPath, "backgrounds");
				if(!Directory.Exists(openFileDialog.InitialDirectory))
					Directory.CreateDirectory(openFileDialog.InitialDirectory);
				DialogResult result = openFileDialog.ShowDialog(this);
				if(result == DialogResult.OK)
				{
					Preferences.Instance.BackgroundImage = openFileDialog.FileName;
					// A copy is shown, so the file is not kept locked, and the picture shown before is freed.
					Image shown = picBackground.Image;
					// The file is loaded and a copy is shown, then the file's image is disposed,
					// so the file stays free for other use.
					using (Image picture = Image.FromFile(Preferences.Instance.BackgroundImage))
						picBackground.Image = new Bitmap(picture);
					if (shown != null)
						shown.Dispose();
					ParentFormToControl.RefreshMainFormWithNewPreferences();
				}
			}
		}

		private void btnClearImage_Click(object sender, System.EventArgs e)
		{
			// An empty string is the "no image" value that InitializeSettings tests for.
			Preferences.Instance.BackgroundImage = "";
			picBackground.Image = null;
			ParentFormToControl.RefreshMainFormWithNewPreferences();
		}

		private void btnClearHistory_Click(object sender, System.EventArgs e)
		{
			DialogResult response = MessageBox.Show(this, "Are you Sure?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Both the visit history and the search history are cleared only on Yes; then the main
			// window's search display is updated.
			if(response == DialogResult.Yes)
			{
				Preferences.Instance.ClearHistory();
				Preferences.Instance.ClearMySearchHistory();
                ParentFormToControl.UpdateSearch();
			}
		}

		private void frmOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Marking the event handled keeps it from passing on to the parent, so only the
			// Options help topic opens.
			hlpevent.Handled = true;
			Helper.OpenHelp(Helper
				.Topic.Options);
		}
		#endregion
	}
}
