/*
 * A user control that lets the user pick a Bible or commentary and tick which of 66 books to
 * search. On Load it fills the book combo from the Bible or commentary collection, depending on
 * SearchType. It then builds one check box per book inside the group box, each tagged with its
 * book number from 1 to 66. Picking a common group unchecks every box and rechecks a tag range,
 * and picking another Bible relabels the boxes with that Bible's book names. Callers read the
 * checked tags through the comma or array properties and the chosen combo index through
 * SearchBookID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinUI.Search
{
    public class ucBooksChooser : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboGroups;
        private System.Windows.Forms.ComboBox cboBook;
        private Janus.Windows.EditControls.UIGroupBox gpSelect;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Shared singleton collections; the index chosen in cboBook is a position in the Bible or
        /// commentary collection.
        /// </summary>
        private Core.Objects.BibleCollection bibleCollection = Core.Objects.BibleCollection.Instance;
        private Core.Objects.CommentaryCollection comCollection = Core.Objects.CommentaryCollection.Instance;
        private Core.Objects.ReferenceCollection refCollection = Core.Objects.ReferenceCollection.Instance;


        /// <summary>
        /// Keeps both combo handlers from acting while Load sets the first selections, so the
        /// SelectedIndex assignments in AddBooks neither uncheck nor relabel anything.
        /// </summary>
        private bool loading = true;

        public enum SearchBookType
        {
            Bible, Commentary
        }

        /// <summary>
        /// Read only during Load: AddBooks uses it to choose which collection fills cboBook, and
        /// AddCheckBoxes uses it to choose the Bible that labels the boxes. It must be set before
        /// the control loads, because changing it afterwards rebuilds nothing.
        /// </summary>
        public SearchBookType SearchType = SearchBookType.Bible;

        public ucBooksChooser()
        {
            InitializeComponent();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the cboGroups items must match the case numbers in
        /// cboGroups_SelectedIndexChanged: index 0 is all books and index 5 clears every box.
        /// </summary>
        private void InitializeComponent()
        {

            this.cboBook = new System.Windows.Forms.ComboBox();
            this.cboGroups = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gpSelect = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).BeginInit();
            this.gpSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboBook
            // 
            this.cboBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBook.Location = new System.Drawing.Point(288, 24);
            this.cboBook.Name = "cboBook";
            this.cboBook.Size = new System.Drawing.Size(208, 21);
            this.cboBook.TabIndex = 2;
            this.cboBook.SelectedIndexChanged += new System.EventHandler(this.cboBook_SelectedIndexChanged);
            // 
            // cboGroups
            // 
            this.cboGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGroups.Items.AddRange(new object[] {
            "All Books",
            "Old Testament",
            "New Testament",
            "Pentateuch (1st 5)",
            "Gospels",
            "<Clear>"});
            this.cboGroups.Location = new System.Drawing.Point(160, 24);
            this.cboGroups.Name = "cboGroups";
            this.cboGroups.Size = new System.Drawing.Size(121, 21);
            this.cboGroups.TabIndex = 1;
            this.cboGroups.SelectedIndexChanged += new System.EventHandler(this.cboGroups_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(72, 24);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Common Groups";
            // 
            // gpSelect
            // 
            this.gpSelect.BackColor = System.Drawing.Color.Transparent;
            this.gpSelect.Controls.Add(this.cboBook);
            this.gpSelect.Controls.Add(this.cboGroups);
            this.gpSelect.Controls.Add(this.label1);
            this.gpSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSelect.Location = new System.Drawing.Point(0, 0);
            this.gpSelect.Name = "gpSelect";
            this.gpSelect.Size = new System.Drawing.Size(576, 336);
            this.gpSelect.TabIndex = 1;
            this.gpSelect.Text = "Select Translation and books to search through";
            this.gpSelect.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // ucBooksChooser
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.gpSelect);
            this.Name = "ucBooksChooser";
            this.Size = new System.Drawing.Size(576, 336);
            this.Load += new System.EventHandler(this.BooksChoose_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpSelect)).EndInit();
            this.gpSelect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void BooksChoose_Load(object sender, System.EventArgs e)
        {
            // AddBooks must run before AddCheckBoxes, because in Bible mode the boxes take their
            // labels from the Bible already selected in cboBook.
            loading = true;
            gpSelect.VisualStyle = Core.Common.Preferences.Instance.PanelVisualStyle;
            AddBooks();
            AddCheckBoxes();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            loading = false;

        }

        /// <summary>
        /// Builds 66 checked boxes in four columns of up to 17 rows, each tagged with its one-based
        /// book number. Each box sits at left = 72 + 110 * column and top = 50 + 16 * row; index
        /// 20, for example, falls in column 1, row 3, giving left 182 and top 98. The chosen Bible
        /// needs at least 66 entries in Books.
        /// </summary>
        private void AddCheckBoxes()
        {
            int tTop = 50;
            int tH = 16;
            int tBooksLeft = 72;
            int tboxHeight = 15;
            int tboxWidth = 110;

            Core.Objects.Bible tBible;
            // In commentary mode cboBook lists commentaries, so the labels come from the last
            // Bible viewed instead.
            if (SearchType ==  SearchBookType.Bible)
            {
                tBible = bibleCollection[cboBook.SelectedIndex];
            }
            else
            {
                tBible  = bibleCollection[Core.Common.Preferences.Instance.LastBibleViewed] ;
            }
            string[] tSetOK = Core.Common.Config.LongBookNames(tBible.Language);

            for (int i = 0; i < 17; i++)
            {
                CheckBox tCheckBox = new CheckBox();
                tCheckBox.Checked = true;
                tCheckBox.Tag = i + 1;
                tCheckBox.Text = tBible.Books[i].Name;
                tCheckBox.Left = tBooksLeft;
                tCheckBox.Top = tTop + tH * i;
                tCheckBox.Height = tboxHeight;
                tCheckBox.Width = tboxWidth;
                tCheckBox.TabIndex = i;
                tCheckBox.ForeColor = Color.DarkOliveGreen;
                // Indices 0 to 4 are tags 1 to 5, the same range as the Pentateuch group, and are
                // shown bold.
                if (i < 5)
                {
                    tCheckBox.Font = new Font(tCheckBox.Font.FontFamily, tCheckBox.Font.Size, FontStyle.Bold);
                }
                gpSelect.Controls.Add(tCheckBox);
            }

            for (int i = 17; i < 34; i++)
            {
                CheckBox tCheckBox = new CheckBox();
                tCheckBox.Tag= i + 1;
                tCheckBox.Checked = true;
                tCheckBox.Text = tBible.Books[i].Name;
                tCheckBox.Left = tBooksLeft + tboxWidth;
                tCheckBox.Top = tTop + tH * (i - 17);
                tCheckBox.Height = tboxHeight;
                tCheckBox.Width = tboxWidth;
                tCheckBox.TabIndex = i;
                tCheckBox.ForeColor = Color.DarkGreen;
                gpSelect.Controls.Add(tCheckBox);
            }

            for (int i = 34; i < 51; i++)
            {
                CheckBox tCheckBox = new CheckBox();
                tCheckBox.Checked = true;
                tCheckBox.Tag = i + 1;
                tCheckBox.Text = tBible.Books[i].Name;
                tCheckBox.Left = tBooksLeft + tboxWidth * 2;
                tCheckBox.Top = tTop + tH * (i - 34);
                tCheckBox.Height = tboxHeight;
                tCheckBox.Width = tboxWidth;
                tCheckBox.TabIndex = i;
                // Tags up to 39 are the Old Testament range and stay green; from tag 40 on the
                // colour turns blue.
                if (i < 39)
                {
                    tCheckBox.ForeColor = Color.DarkGreen;
                }
                else
                {
                    tCheckBox.ForeColor = Color.DarkBlue;
                }
                // Indices 39 to 42 are tags 40 to 43, the Gospels group range, shown bold.
                if (i > 38 && i < 43)
                {
                    tCheckBox.Font = new Font(tCheckBox.Font.FontFamily, tCheckBox.Font.Size, FontStyle.Bold);
                }
                gpSelect.Controls.Add(tCheckBox);
            }

            // The last column holds only 15 boxes, tags 52 to 66.
            for (int i = 51; i < 66; i++)
            {
                CheckBox tCheckBox = new CheckBox();
                tCheckBox.Checked = true;
                tCheckBox.Tag = i + 1;
                tCheckBox.Text = tBible.Books[i].Name;
                tCheckBox.Left = tBooksLeft + tboxWidth * 3;
                tCheckBox.Top = tTop + tH * (i - 51);
                tCheckBox.Height = tboxHeight;
                tCheckBox.Width = tboxWidth;
                tCheckBox.TabIndex = i;
                tCheckBox.ForeColor = Color.DarkBlue;
                gpSelect.Controls.Add(tCheckBox);
            }


        }

        private void AddBooks()
        {
            if (SearchType == SearchBookType.Bible)
            {
                foreach (Core.Objects.Bible tBible in bibleCollection)
                {
                    cboBook.Items.Add(tBible.BibleNameLong);
                }
                cboBook.SelectedIndex = Core.Common.Preferences.Instance.LastBibleViewed;
                cboGroups.SelectedIndex = 0;
            }
            else
            {
                foreach (Core.Objects.Commentary tCom in comCollection)
                {
                    cboBook.Items.Add(tCom.Name);
                }
                cboBook.SelectedIndex = Core.Common.Preferences.Instance.LastCOMViewed;
                cboGroups.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Every box is first unchecked, then the boxes whose Tag lies between tStartTag and
        /// tEndTag, both inclusive, are checked again.
        /// </summary>
        private void cboGroups_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!loading)
            {
                int tStartTag = 0;
                int tEndTag = 0;


                for (int i = 0; i < 66; i++)
                {
                    foreach (Control tControl in gpSelect.Controls)
                    {
                        if (tControl is CheckBox)
                        {
                            ((CheckBox)(tControl)).Checked = false;
                        }
                    }
                }

                // A start of 0 admits tag 1, since tags begin at 1. The <Clear> case uses -1 to
                // skip rechecking. Any other index, such as -1, keeps the 0 to 0 range, which
                // matches no tag, so all boxes stay unchecked.
                switch (cboGroups.SelectedIndex)
                {
                    case 0:
                        //All Books
                        tStartTag = 0;
                        tEndTag = 66;
                        break;
                    case 1:
                        //OT
                        tStartTag = 0;
                        tEndTag = 39;
                        break;
                    case 2:
                        //NT
                        tStartTag = 40;
                        tEndTag = 66;
                        break;
                    case 3:
                        //Torah
                        tStartTag = 1;
                        tEndTag = 5;
                        break;
                    case 4:
                        //GOSPELS
                        tStartTag = 40;
                        tEndTag = 43;
                        break;
                    case 5:
                        tStartTag = -1;
                        tEndTag = -1;
                        break;
                }

                if (tStartTag != -1)
                {
                    foreach (Control tControl in gpSelect.Controls)
                    {
                        // label1 also lives in gpSelect, so only check boxes are considered.
                        if (tControl is CheckBox)
                        {
                            CheckBox tCheckBox = (CheckBox)tControl;
                            if ((int)tCheckBox.Tag >= tStartTag && (int)tCheckBox.Tag <= tEndTag)
                            {
                                tCheckBox.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        private void cboBook_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!loading)
            {
                //A Different Bible has been selected so change book names.

                if (SearchType == SearchBookType.Bible)
                {
                    // Only Bible mode relabels; choosing another commentary leaves the labels
                    // alone. Tags are one-based, so tag 1 reads BookNames[0].
                    Core.Objects.Bible tBible = bibleCollection[cboBook.SelectedIndex];

                    foreach (Control tControl in gpSelect.Controls)
                    {
                        if (tControl is CheckBox)
                        {
                            int tIdx = (int)tControl.Tag;
                            tControl.Text = tBible.BookNames[tIdx - 1];
                        }
                    }
                }
            }
        }
        #region "Help Area"
        /// <summary>
        /// Joins the Tags of the checked boxes in gpSelect's control order. For example, tags 40
        /// and 41 give "40,41,", and the trailing comma is trimmed to "40,41". With nothing checked
        /// the result is an empty string; any checked box makes the string at least two characters
        /// long, so the length test only separates those two cases.
        /// </summary>
        public string SelectedBooksInCommaFormat
        {
            get
            {
                string sRet = "";
                foreach (Control tControl in gpSelect.Controls)
                {
                    if (tControl is CheckBox)
                    {
                        if (((CheckBox)(tControl)).Checked)
                        {
                            sRet += ((CheckBox)(tControl)).Tag.ToString() + ",";
                        }
                    }
                }
                if (sRet.Length > 1)
                {
                    return sRet.Substring(0, sRet.Length - 1);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// With nothing checked, splitting the empty string gives a one-element array holding an
        /// empty string, not an empty array.
        /// </summary>
        public string[] SelectedBooksInArrayFormat
        {
            get
            {
                string tRet = SelectedBooksInCommaFormat;
                return tRet.Split(new char[] {','});
            }
        }

        /// <summary>
        /// The position in cboBook, which is a Bible collection index in Bible mode and a
        /// commentary collection index otherwise.
        /// </summary>
        public int SearchBookID
        {
            get { return cboBook.SelectedIndex; }
        }
        #endregion
    }
}
