/*
 * Splash form holding two pictures that start hidden. On Load it docks both pictures to fill the
 * form, then uses the application flavour from Preferences.Instance to choose which picture to
 * show and how big the window is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Core.Common;

namespace WinUI
{
    public class frmSplash : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox picSplashBiblePro;
        private System.Windows.Forms.PictureBox picSplashGardeno;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmSplash()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSplash));
            this.picSplashBiblePro = new System.Windows.Forms.PictureBox();
            this.picSplashGardeno = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // picSplashBiblePro
            // 
            this.picSplashBiblePro.Image = ((System.Drawing.Image)(resources.GetObject("picSplashBiblePro.Image")));
            this.picSplashBiblePro.Location = new System.Drawing.Point(8, 8);
            this.picSplashBiblePro.Name = "picSplashBiblePro";
            this.picSplashBiblePro.Size = new System.Drawing.Size(296, 296);
            this.picSplashBiblePro.TabIndex = 0;
            this.picSplashBiblePro.TabStop = false;
            this.picSplashBiblePro.Visible = false;
            // 
            // picSplashGardeno
            // 
            this.picSplashGardeno.Image = ((System.Drawing.Image)(resources.GetObject("picSplashGardeno.Image")));
            this.picSplashGardeno.Location = new System.Drawing.Point(8, 8);
            this.picSplashGardeno.Name = "picSplashGardeno";
            this.picSplashGardeno.Size = new System.Drawing.Size(344, 214);
            this.picSplashGardeno.TabIndex = 1;
            this.picSplashGardeno.TabStop = false;
            this.picSplashGardeno.Visible = false;
            // 
            // frmSplash
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 302);
            this.Controls.Add(this.picSplashGardeno);
            this.Controls.Add(this.picSplashBiblePro);
            this.Name = "frmSplash";
            this.Text = "frmSplash";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void frmSplash_Load(object sender, System.EventArgs e)
        {
            // Docking is set here, after InitializeComponent placed both pictures at (8, 8), so
            // the shown picture fills the resized form instead of keeping its designer size.
            this.picSplashGardeno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picSplashBiblePro.Dock = System.Windows.Forms.DockStyle.Fill;

            // A flavour not listed here leaves both pictures hidden and the form at its designer
            // client size of 352 by 302.
            switch(Preferences.Instance.AppFlavour)
            {
                case ApplicationFlavour.BibleWorld:
                    // Size sets the outer window size, border included, unlike the ClientSize set
                    // in InitializeComponent.
                    this.Size = new System.Drawing.Size(352, 220);
                    this.picSplashGardeno.Visible = true;
                    this.picSplashBiblePro.Visible = false;
                    break;
                // Both flavours fall through to the same picture and size.
                case ApplicationFlavour.BiblePro:
                case ApplicationFlavour.BibleWorkbench:
                    this.Size = new System.Drawing.Size(293, 296);
                    this.picSplashGardeno.Visible = false;
                    this.picSplashBiblePro.Visible = true;
                    break;
            }

        }
    }
}
