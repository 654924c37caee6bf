using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinUI.NewFeatures
{
	/// <summary>
	/// The "new features" announcement of the TalbeNor Explorer, shown once to Bible-edition
	/// users who don't have the TalbeNor books yet.
	/// </summary>
	public class frmNewFeatures : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button btnOk;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmNewFeatures()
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblText = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(384, 24);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "New: the TalbeNor Explorer";
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(16, 48);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(384, 96);
			this.lblText.TabIndex = 1;
			this.lblText.Text = "The TalbeNor Explorer searches a library of classic Christian books for any words "
				+ "you type, lists every place they are found and shows each one in its book.\n\n"
				+ "Copy the TalbeNor folder from the Bible CD into the program's folder, then open "
				+ "it from Tools > TalbeNor Explorer.";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(325, 152);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			// 
			// frmNewFeatures
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(416, 188);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewFeatures";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Features";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
