using System;
using System.Threading;
using System.Windows.Forms;

namespace WinUI.Common
{
	/// <summary>
	/// Shows a form as a splash screen on its own UI thread, so it stays painted while the main
	/// thread is busy starting up. Close may be called any number of times.
	/// </summary>
	public class SplashScreen
	{
		#region Fields

		private Form splashForm;
		private Thread splashThread;
		private ManualResetEvent shown = new ManualResetEvent(false);

		#endregion

		#region Constructor

		/// <summary>
		/// Creates an instance of formType on a new thread and shows it, styled by styles; returns
		/// once it is shown (or failed to show).
		/// </summary>
		public SplashScreen(Type formType, SplashScreenStyles styles)
		{
			this.splashThread = new Thread(delegate() { this.Run(formType, styles); });
			this.splashThread.IsBackground = true;
			this.splashThread.SetApartmentState(ApartmentState.STA);
			this.splashThread.Start();
			this.shown.WaitOne(10000, false);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Closes the splash if it is still open, then activates formToActivate (which may be null).
		/// </summary>
		public void Close(Form formToActivate)
		{
			Form form = Interlocked.Exchange(ref this.splashForm, null);
			if (form != null)
			{
				try
				{
					form.Invoke(new MethodInvoker(form.Close));
				}
				catch
				{
				}
				this.splashThread.Join(2000);
			}
			if (formToActivate != null && formToActivate.Visible)
			{
				formToActivate.Activate();
			}
		}

		private void Run(Type formType, SplashScreenStyles styles)
		{
			try
			{
				Form form = (Form)Activator.CreateInstance(formType);
				if ((styles & SplashScreenStyles.DontSetFormStyles) == 0)
				{
					if ((styles & SplashScreenStyles.DontSetBorderStyle) == 0)
					{
						form.FormBorderStyle = FormBorderStyle.None;
					}
					form.StartPosition = FormStartPosition.CenterScreen;
					form.ShowInTaskbar = false;
					form.ControlBox = false;
				}
				form.TopMost = (styles & SplashScreenStyles.TopMost) != 0;
				form.Shown += delegate { this.shown.Set(); };
				this.splashForm = form;
				Application.Run(form);
			}
			catch
			{
				// A splash that can't be shown must not stop the program from starting.
				this.splashForm = null;
			}
			finally
			{
				this.shown.Set();
			}
		}

		#endregion
	}
}
