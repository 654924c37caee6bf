using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Core.Common;

namespace WinUI.Help
{
	/// <summary>
	/// Check for Updates: reads the newest version number from the address in the UpdateCheckUrl
	/// setting (a web address, a file URL or a file beside the program) and compares it with the
	/// running version.
	/// </summary>
	public class frmUpdateCheck : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmUpdateCheck()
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
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 16);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(344, 56);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.Text = "Checking for updates...";
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(172, 80);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(107, 23);
			this.btnDownload.TabIndex = 1;
			this.btnDownload.Text = "Download it now";
			this.btnDownload.Visible = false;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(285, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmUpdateCheck
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(376, 116);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdateCheck";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check for Updates";
			this.Load += new System.EventHandler(this.frmUpdateCheck_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmUpdateCheck_Load(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;
			Version current = ParseVersion(Application.ProductVersion);
			Version newest = null;
			try
			{
				newest = ParseVersion(this.ReadNewestVersion());
			}
			catch (Exception)
			{
				// Unreachable address, missing file or no version number in it.
			}
			if (newest == null)
			{
				this.lblStatus.Text = "Unable to check for updates right now. Please check your Internet connection and try again later.";
			}
			else if (newest > current)
			{
				this.lblStatus.Text = string.Format("A newer version ({0}) is available. You have version {1}.", newest, current);
				this.btnDownload.Visible = true;
			}
			else
			{
				this.lblStatus.Text = string.Format("You have the latest version ({0}).", current);
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// The first line of the version file, read from the UpdateCheckUrl setting; a relative
		/// path is taken from the program's folder.
		/// </summary>
		private string ReadNewestVersion()
		{
			string address = Config.AppSetting("UpdateCheckUrl");
			Uri uri;
			if (!Uri.TryCreate(address, UriKind.Absolute, out uri))
			{
				uri = new Uri(Path.Combine(Config.ApplicationPath, address));
			}
			WebRequest request = WebRequest.Create(uri);
			request.Timeout = 10000;
			using (WebResponse response = request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				return reader.ReadLine().Trim();
			}
		}

		/// <summary>The version number at the start of text, such as 12.6.0.0 of "12.6.0.0 beta".</summary>
		private static Version ParseVersion(string text)
		{
			return new Version(Regex.Match(text, @"^\d+(\.\d+){1,3}").Value);
		}

		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			GeneralTools.InternetRun("http://evbelix.example/default.aspx?UC=Download");
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
