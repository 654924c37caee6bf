/*
 * Shows the titles of a fixed list of help videos and opens the chosen one's address in the
 * default browser. The static array has one row per video, with the title in column 0 and the
 * address in column 1. The Load handler adds the titles in row order, so a list index is also an
 * array row. The Play button, a double-click and the Enter key all reach the same handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;

namespace WinUI.Help
{
	/// <summary>
	/// The Help Videos window: a list of short videos on the program's web site; double-click or
	/// Play opens the chosen one in the browser.
	/// </summary>
	public class frmHelp : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lstVideos;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>The videos: title and address, in the order shown.</summary>
		private static readonly string[,] videos = {
			{ "Getting started", "http://www.scripturehub.example/default.aspx?UC=Video&ID=GettingStarted" },
			{ "Reading and moving around the Bible", "http://www.scripturehub.example/default.aspx?UC=Video&ID=Navigate" },
			{ "Searching the Bible, commentaries and references", "http://www.scripturehub.example/default.aspx?UC=Video&ID=Search" },
			{ "Notes and highlights", "http://www.scripturehub.example/default.aspx?UC=Video&ID=Notes" },
			{ "Copying, printing and e-mailing", "http://www.scripturehub.example/default.aspx?UC=Video&ID=Copy" },
			{ "Adding Bibles and resources from the CD", "http://www.scripturehub.example/default.aspx?UC=Video&ID=AddFromCD" },
			{ "My Options", "http://www.scripturehub.example/default.aspx?UC=Video&ID=Options" },
		};

		public frmHelp()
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
			this.label1 = new System.Windows.Forms.Label();
			this.lstVideos = new System.Windows.Forms.ListBox();
			this.btnPlay = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Double-click a video to watch it in your browser:";
			// 
			// lstVideos
			// 
			this.lstVideos.Location = new System.Drawing.Point(8, 28);
			this.lstVideos.Name = "lstVideos";
			this.lstVideos.Size = new System.Drawing.Size(336, 160);
			this.lstVideos.TabIndex = 1;
			this.lstVideos.DoubleClick += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(188, 196);
			this.btnPlay.Name = "btnPlay";
			this.btnPlay.Size = new System.Drawing.Size(75, 23);
			this.btnPlay.TabIndex = 2;
			this.btnPlay.Text = "Play";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(269, 196);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmHelp
			// 
			this.AcceptButton = this.btnPlay;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(352, 228);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.lstVideos);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmHelp";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Help Videos";
			this.Load += new System.EventHandler(this.frmHelp_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmHelp_Load(object sender, System.EventArgs e)
		{
			// GetLength(0) counts the rows (seven), so list item i always matches row i.
			for (int i = 0; i < videos.GetLength(0); i++)
			{
				this.lstVideos.Items.Add(videos[i, 0]);
			}
			// Preselecting the first row lets Play or Enter work at once; the array has seven
			// rows, so index 0 exists.
			this.lstVideos.SelectedIndex = 0;
		}

		/// <summary>
		/// Wired to both the Play click and the list's DoubleClick, and Play is the AcceptButton,
		/// so Enter plays too.
		/// </summary>
		private void btnPlay_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no item is selected, and then nothing is opened.
			if (this.lstVideos.SelectedIndex >= 0)
			{
				// The index picks the array row and column 1 gives its address; for example, index
				// 3 opens the Notes and highlights video.
				GeneralTools.InternetRun(videos[this.lstVideos.SelectedIndex, 1]);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Esc also reaches this handler, because Close is the form's CancelButton.
			this.Close();
		}
	}
}
