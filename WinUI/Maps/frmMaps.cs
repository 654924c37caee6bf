/*
 * Lists the image files found in a "maps" folder beside the program in a drop-down list and shows
 * the chosen one at full size in a scrolling panel. The load handler fills the list and selects
 * the first entry, which raises the selection handler to draw it. Each map is shown as an
 * in-memory Bitmap copy, so the file on disk is not kept open. The form owns the picture box's
 * image: the selection handler disposes the image it replaces, and Dispose releases the last one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WinUI.Maps
{
	/// <summary>
	/// The Bible maps viewer: the images in the maps folder beside the program, one at a time,
	/// chosen from a list.
	/// </summary>
	public class frmMaps : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel plTop;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboMaps;
		private System.Windows.Forms.Panel plMap;
		private System.Windows.Forms.PictureBox picMap;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmMaps()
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
				// The picture box's image was created by the selection handler, so the form
				// disposes it here along with the designer components.
				if (this.picMap.Image != null)
				{
					this.picMap.Image.Dispose();
				}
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
			this.plTop = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cboMaps = new System.Windows.Forms.ComboBox();
			this.plMap = new System.Windows.Forms.Panel();
			this.picMap = new System.Windows.Forms.PictureBox();
			this.plTop.SuspendLayout();
			this.plMap.SuspendLayout();
			this.SuspendLayout();
			// 
			// plTop
			// 
			this.plTop.Controls.Add(this.cboMaps);
			this.plTop.Controls.Add(this.label1);
			this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.plTop.Location = new System.Drawing.Point(0, 0);
			this.plTop.Name = "plTop";
			this.plTop.Size = new System.Drawing.Size(640, 36);
			this.plTop.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Map:";
			// 
			// cboMaps
			// 
			this.cboMaps.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaps.Location = new System.Drawing.Point(48, 7);
			this.cboMaps.Name = "cboMaps";
			this.cboMaps.Size = new System.Drawing.Size(320, 21);
			this.cboMaps.TabIndex = 1;
			this.cboMaps.SelectedIndexChanged += new System.EventHandler(this.cboMaps_SelectedIndexChanged);
			// 
			// plMap
			// 
			this.plMap.AutoScroll = true;
			this.plMap.BackColor = System.Drawing.Color.White;
			this.plMap.Controls.Add(this.picMap);
			this.plMap.Dock = System.Windows.Forms.DockStyle.Fill;
			this.plMap.Location = new System.Drawing.Point(0, 36);
			this.plMap.Name = "plMap";
			this.plMap.Size = new System.Drawing.Size(640, 444);
			this.plMap.TabIndex = 2;
			// 
			// picMap
			// 
			this.picMap.Location = new System.Drawing.Point(0, 0);
			this.picMap.Name = "picMap";
			this.picMap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picMap.TabIndex = 0;
			this.picMap.TabStop = false;
			// 
			// frmMaps
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.plMap);
			this.Controls.Add(this.plTop);
			this.Name = "frmMaps";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Bible Maps";
			this.Load += new System.EventHandler(this.frmMaps_Load);
			this.plTop.ResumeLayout(false);
			this.plMap.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmMaps_Load(object sender, System.EventArgs e)
		{
			string mapsPath = Path.Combine(Application.StartupPath, "maps");
			if (Directory.Exists(mapsPath))
			{
				string[] files = Directory.GetFiles(mapsPath);
				// Every path shares the same folder prefix, so sorting full paths orders the list
				// by file name.
				Array.Sort(files);
				foreach (string file in files)
				{
					// Lower-casing the extension lets "MAP.JPG" match. Any other extension is
					// skipped.
					switch (Path.GetExtension(file).ToLower())
					{
						case ".jpg": case ".jpeg": case ".gif": case ".png": case ".bmp":
							this.cboMaps.Items.Add(new MapItem(file));
							break;
					}
				}
			}
			// This covers both a missing folder and a folder with no usable images.
			if (this.cboMaps.Items.Count == 0)
			{
				this.Text = "Bible Maps: no maps installed (Add Books > Maps copies them from the CD)";
				return;
			}
			// Setting the index raises SelectedIndexChanged, which shows the first map. On an
			// empty list this assignment would throw, which is why the check above returns first.
			this.cboMaps.SelectedIndex = 0;
		}

		/// <summary>
		/// Shows the chosen map. The file is copied into memory so it stays free to be replaced.
		/// </summary>
		private void cboMaps_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			MapItem item = (MapItem)this.cboMaps.SelectedItem;
			// The old image is kept so it can be disposed only after the picture box has a new
			// image or has been cleared.
			Image old = this.picMap.Image;
			try
			{
				using (Image image = Image.FromFile(item.Path))
				{
					this.picMap.Image = new Bitmap(image);
				}
			}
			catch (Exception)
			{
				// The box is cleared on failure. The old image is still disposed below, so the box
				// never holds a disposed image.
				this.picMap.Image = null;
				MessageBox.Show(this, "Unable to show the map " + item.Path, "Maps", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			if (old != null)
			{
				old.Dispose();
			}
		}

		/// <summary>An entry of the map list: the file, shown by its name.</summary>
		private class MapItem
		{
			public readonly string Path;

			public MapItem(string path)
			{
				this.Path = path;
			}

			public override string ToString()
			{
				// For example, the entry for ".../maps/Jerusalem.jpg" is listed as "Jerusalem".
				return System.IO.Path.GetFileNameWithoutExtension(this.Path);
			}
		}
	}
}
