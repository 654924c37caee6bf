using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Core.Common;
using Core.UserControls.WebBrowserUI;

namespace TalbeNorCore
{
	/// <summary>
	/// The TalbeNor Explorer: searches the plain-text books in the TalbeNor folder beside the
	/// program for the typed text, lists every line that holds it, and shows the chosen one
	/// highlighted in its book.
	/// </summary>
	public class frmTalbenor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel plSearch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.ListBox lstResults;
		private System.Windows.Forms.Splitter splitter1;
		private Core.UserControls.WebBrowserUI.HtmlControl htmlResult;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>The hits of the last search, in the order of lstResults.</summary>
		private List<SearchResult> results = new List<SearchResult>();

		public frmTalbenor()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.plSearch = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lstResults = new System.Windows.Forms.ListBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.htmlResult = new Core.UserControls.WebBrowserUI.HtmlControl();
			this.plSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// plSearch
			// 
			this.plSearch.Controls.Add(this.lblStatus);
			this.plSearch.Controls.Add(this.btnSearch);
			this.plSearch.Controls.Add(this.txtSearch);
			this.plSearch.Controls.Add(this.label1);
			this.plSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.plSearch.Location = new System.Drawing.Point(0, 0);
			this.plSearch.Name = "plSearch";
			this.plSearch.Size = new System.Drawing.Size(792, 36);
			this.plSearch.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Search for:";
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(80, 7);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(280, 20);
			this.txtSearch.TabIndex = 1;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(368, 6);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 2;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(456, 10);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(320, 16);
			this.lblStatus.TabIndex = 3;
			// 
			// lstResults
			// 
			this.lstResults.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstResults.HorizontalScrollbar = true;
			this.lstResults.Location = new System.Drawing.Point(0, 36);
			this.lstResults.Name = "lstResults";
			this.lstResults.Size = new System.Drawing.Size(280, 537);
			this.lstResults.TabIndex = 4;
			this.lstResults.SelectedIndexChanged += new System.EventHandler(this.lstResults_SelectedIndexChanged);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(280, 36);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 537);
			this.splitter1.TabIndex = 5;
			this.splitter1.TabStop = false;
			// 
			// htmlResult
			// 
			this.htmlResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.htmlResult.Location = new System.Drawing.Point(283, 36);
			this.htmlResult.Name = "htmlResult";
			this.htmlResult.Size = new System.Drawing.Size(509, 537);
			this.htmlResult.TabIndex = 6;
			// 
			// frmTalbenor
			// 
			this.AcceptButton = this.btnSearch;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.htmlResult);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.lstResults);
			this.Controls.Add(this.plSearch);
			this.Name = "frmTalbenor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TalbeNor Explorer";
			this.plSearch.ResumeLayout(false);
			this.plSearch.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Lists every line of every book that holds the text, case aside. Each hit keeps the text
		/// as the line spells it, so the display can highlight it.
		/// </summary>
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			string text = this.txtSearch.Text.Trim();
			this.results.Clear();
			this.lstResults.Items.Clear();
			if (text.Length == 0)
			{
				this.lblStatus.Text = "Please type the words to search for.";
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			string folder = Path.Combine(Application.StartupPath, "TalbeNor");
			string[] books = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.txt") : new string[0];
			Array.Sort(books);
			foreach (string bookPath in books)
			{
				string book = Path.GetFileNameWithoutExtension(bookPath);
				foreach (string rawLine in File.ReadAllLines(bookPath))
				{
					string line = rawLine.TrimEnd('\r');
					int index = line.IndexOf(text, StringComparison.OrdinalIgnoreCase);
					if (index < 0) continue;
					this.results.Add(new SearchResult(bookPath, line, line.Substring(index, text.Length), book));
					this.lstResults.Items.Add(string.Format("{0}: {1}", book, line.Trim()));
				}
			}
			this.lblStatus.Text = this.results.Count == 0 ? "No results found." : string.Format("{0} result(s) found.", this.results.Count);
			this.Cursor = Cursors.Default;
			if (this.results.Count > 0)
			{
				this.lstResults.SelectedIndex = 0;
			}
		}

		/// <summary>Shows the chosen hit in its book, scrolled to the highlighted line.</summary>
		private void lstResults_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lstResults.SelectedIndex < 0) return;
			SearchResult result = this.results[this.lstResults.SelectedIndex];
			GeneralTools.CreateHTMLFileAndNavigateToIt(this.htmlResult, GeneralTools.HtmlHeader() + result.DisplayText + "</body></html>", "JUMP");
		}
	}
}
