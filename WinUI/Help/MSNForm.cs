using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinUI.Help
{
	/// <summary>
	/// A small notice in the style of a messenger toast: it rises from the system tray corner
	/// without taking the focus, stays a few seconds, fades out and closes itself.
	/// </summary>
	public class MSNForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Timer tmrAnimate;
		private System.ComponentModel.IContainer components;

		#region Fields

		private const int StepPixels = 6;
		private const int PauseTicks = 150;
		private AnimateDirection direction = AnimateDirection.BottomToTop;
		private FormPlacement placement = FormPlacement.Tray;
		private BackgroundMode backgroundMode = BackgroundMode.GradientVertical;
		private WndMover mover;
		private int restTop;
		private int pause;

		#endregion

		public MSNForm()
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
			this.components = new System.ComponentModel.Container();
			this.lblText = new System.Windows.Forms.Label();
			this.tmrAnimate = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.BackColor = System.Drawing.Color.Transparent;
			this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblText.ForeColor = System.Drawing.Color.Navy;
			this.lblText.Location = new System.Drawing.Point(8, 8);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(244, 104);
			this.lblText.TabIndex = 0;
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tmrAnimate
			// 
			this.tmrAnimate.Interval = 20;
			this.tmrAnimate.Tick += new System.EventHandler(this.tmrAnimate_Tick);
			// 
			// MSNForm
			// 
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(260, 120);
			this.ControlBox = false;
			this.Controls.Add(this.lblText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MSNForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MSNForm";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		/// <summary>Sets the text of the notice; "\n" starts a new line.</summary>
		public void SetText(string text)
		{
			this.lblText.Text = text;
		}

		/// <summary>
		/// Shows the notice below the tray corner of the screen and starts it moving up; it then
		/// pauses, fades and closes itself.
		/// </summary>
		public void Animate()
		{
			Rectangle area = Screen.PrimaryScreen.WorkingArea;
			if (this.placement == FormPlacement.Tray)
			{
				this.restTop = area.Bottom - this.Height - 4;
				this.Location = new Point(area.Right - this.Width - 4, area.Bottom);
			}
			if (this.direction == AnimateDirection.BottomToTop)
			{
				this.mover = delegate(int iDelta) { this.Top = Math.Max(this.restTop, this.Top + iDelta); };
			}
			this.pause = PauseTicks;
			this.Show();
			this.tmrAnimate.Start();
		}

		/// <summary>The notice never takes the focus from the window the user works in.</summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>Paints the background as a light vertical gradient with a thin border.</summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle r = this.ClientRectangle;
			if (this.backgroundMode == BackgroundMode.GradientVertical && r.Height > 0)
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(r, Color.White, this.BackColor, LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle(brush, r);
				}
			}
			else
			{
				base.OnPaintBackground(e);
			}
			ControlPaint.DrawBorder(e.Graphics, r, Color.SteelBlue, ButtonBorderStyle.Solid);
		}

		private void tmrAnimate_Tick(object sender, System.EventArgs e)
		{
			if (this.Top > this.restTop)
			{
				this.mover(-StepPixels);
			}
			else if (this.pause > 0)
			{
				this.pause--;
			}
			else if (this.Opacity > 0.1)
			{
				this.Opacity -= 0.05;
			}
			else
			{
				this.tmrAnimate.Stop();
				this.Close();
			}
		}

		#endregion
	}
}
