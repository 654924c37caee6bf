/*
 * A dialog that registers an e-mail address. Register trims the entry and rejects an empty one,
 * then calls GeneralTools.DoRegister. It closes with DialogResult.OK only when that call returns
 * true. Otherwise the dialog stays open for another try. Later, or Escape through CancelButton,
 * closes the dialog without registering.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Common;

namespace WinUI
{
	/// <summary>
	/// Asks for the user's e-mail address and registers it with the customer service
	/// (AddCustomerEmail for the Free edition, AddCustomerTrial otherwise). The copy counts as
	/// registered only when the service accepts it.
	/// </summary>
	public class frmRegister : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnLater;

		public frmRegister()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnLater = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(360, 48);
			this.lblInfo.Text = "Please register your copy. Enter your e-mail address and click Register to be told of new versions and free updates.";
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(12, 72);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(80, 20);
			this.lblEmail.Text = "E-mail:";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(96, 70);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(276, 20);
			this.txtEmail.TabIndex = 0;
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(216, 108);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 24);
			this.btnRegister.TabIndex = 1;
			this.btnRegister.Text = "&Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnLater
			// 
			this.btnLater.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnLater.Location = new System.Drawing.Point(297, 108);
			this.btnLater.Name = "btnLater";
			this.btnLater.Size = new System.Drawing.Size(75, 24);
			this.btnLater.TabIndex = 2;
			this.btnLater.Text = "&Later";
			this.btnLater.Click += new System.EventHandler(this.btnLater_Click);
			// 
			// frmRegister
			// 
			this.AcceptButton = this.btnRegister;
			this.CancelButton = this.btnLater;
			this.ClientSize = new System.Drawing.Size(384, 144);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblInfo, this.lblEmail, this.txtEmail, this.btnRegister, this.btnLater });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegister";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Events

		/// <summary>
		/// Sends the address; an accepted registration closes the dialog, a refused one stays with
		/// a message.
		/// </summary>
		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			// Trimming makes an entry of only spaces count as empty.
			string email = txtEmail.Text.Trim();
			if (email == "")
			{
				MessageBox.Show(this, "Please enter your e-mail address.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// DoRegister runs on the UI thread, so the form cannot respond until the call returns.
			// The wait cursor shows that it is busy.
			this.Cursor = Cursors.WaitCursor;
			bool accepted = GeneralTools.DoRegister(email);
			this.Cursor = Cursors.Default;
			if (!accepted)
			{
				MessageBox.Show(this, "The registration could not be completed. Please try again later.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			MessageBox.Show(this, "Thank you for registering.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// Setting OK tells the caller the copy was registered. A refused attempt returns
			// earlier and leaves the dialog open.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Closes without registering.
		/// </summary>
		private void btnLater_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult is Cancel, so a modal caller sees Cancel.
			this.Close();
		}

		#endregion
	}
}
