using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Core.Common;

namespace WinUI
{
	/// <summary>
	/// Shows the days left of the trial, counted from the first start (kept in Trial.xml in the user
	/// folder), with Register and Continue. When the trial is over Continue is gone and closing the
	/// dialog unregistered ends the program.
	/// </summary>
	public class frmTrialPeriod : System.Windows.Forms.Form
	{
		/// <summary>
		/// Length of the trial in days.
		/// </summary>
		private const int TrialDays = 30;

		private System.Windows.Forms.Label lblDays;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnContinue;
		private int daysLeft;

		public frmTrialPeriod()
		{
			InitializeComponent();
			DateTime first = FirstStart();
			daysLeft = first > DateTime.Today ? 0 : TrialDays - (int)(DateTime.Today - first).TotalDays;
			if (daysLeft > 0)
			{
				lblDays.Text = string.Format("You have {0} day(s) left to try this program. Register now to keep using it.", daysLeft);
			}
			else
			{
				lblDays.Text = "Your trial period is over. Please register to keep using this program.";
				btnContinue.Visible = false;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblDays = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnContinue = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDays
			// 
			this.lblDays.Location = new System.Drawing.Point(12, 12);
			this.lblDays.Name = "lblDays";
			this.lblDays.Size = new System.Drawing.Size(360, 60);
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(216, 84);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 24);
			this.btnRegister.TabIndex = 0;
			this.btnRegister.Text = "&Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnContinue
			// 
			this.btnContinue.Location = new System.Drawing.Point(297, 84);
			this.btnContinue.Name = "btnContinue";
			this.btnContinue.Size = new System.Drawing.Size(75, 24);
			this.btnContinue.TabIndex = 1;
			this.btnContinue.Text = "&Continue";
			this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
			// 
			// frmTrialPeriod
			// 
			this.ClientSize = new System.Drawing.Size(384, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDays, this.btnRegister, this.btnContinue });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTrialPeriod";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Trial Period";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTrialPeriod_FormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		#region Events

		/// <summary>
		/// Opens the register dialog; an accepted registration closes this one.
		/// </summary>
		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			using (frmRegister register = new frmRegister())
				register.ShowDialog(this);
			if (GeneralTools.IsRegistered())
				this.Close();
		}

		/// <summary>
		/// Carries on with the trial.
		/// </summary>
		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Ends the program when the trial is over and the copy is still unregistered, once the main
		/// window's Load has finished (an exit inside it leaves Mono's Application.Run waiting).
		/// </summary>
		private void frmTrialPeriod_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (daysLeft <= 0 && !GeneralTools.IsRegistered())
				Owner.Shown += delegate { Application.Exit(); };
		}

		#endregion

		#region Helpers

		/// <summary>
		/// The date of the first start, recorded the first time it is asked; a record that can't be
		/// read gives DateTime.MaxValue, a trial that is over.
		/// </summary>
		private static DateTime FirstStart()
		{
			string path = Path.Combine(Config.UserDataPath, "Trial.xml");
			XmlDocument doc = new XmlDocument();
			if (File.Exists(path))
			{
				try
				{
					doc.Load(path);
					return XmlConvert.ToDateTime(doc.DocumentElement.GetAttribute("FirstStart"), "yyyy-MM-dd");
				}
				catch (Exception)
				{
					return DateTime.MaxValue;
				}
			}
			XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("Trial"));
			root.SetAttribute("FirstStart", DateTime.Today.ToString("yyyy-MM-dd"));
			doc.Save(path);
			return DateTime.Today;
		}

		#endregion
	}
}
