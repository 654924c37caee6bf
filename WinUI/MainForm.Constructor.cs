/*
 * Sets up the main window: fields pick up shared preference and collection instances, and the
 * constructor shows a splash screen, builds the designer controls and sets a busy cursor. Any
 * startup exception is published rather than rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.CommandBars;

using Core.Objects;
using Core.Common;

namespace WinUI
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private Core.Common.Preferences pref = Core.Common.Preferences.Instance;
		private Core.Objects.BibleCollection bibleCol = Core.Objects.BibleCollection.Instance;
		private Core.Objects.ReferenceCollection refCol = Core.Objects.ReferenceCollection.Instance;
		private Core.Objects.CommentaryCollection comCol = Core.Objects.CommentaryCollection.Instance;
		
		private int highlightColorID = 0;
		private System.Windows.Forms.MonthCalendar monthCalendar = new MonthCalendar();
		
		private Core.UserControls.Popup.ucPopup popup = new Core.UserControls.Popup.ucPopup();
		
		public MainForm()
		{
			try
			{
        // The splash screen is created before InitializeComponent, so it is already up while the
        // controls are built.
        ss = new WinUI.Common.SplashScreen(typeof(frmSplash), WinUI.Common.SplashScreenStyles.TopMost);

				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				Cursor = Cursors.AppStarting;
				// Processes pending window messages so the cursor change shows at once.
				Application.DoEvents();
			}
			catch(Exception ex)
			{
				// After this the form is still returned, perhaps only partly built.
				Core.Common.ExceptionPublisher.Publish(ex,"MainForm() Constructor");
			}
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The designer's container can be null, so it is checked before disposing.
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
