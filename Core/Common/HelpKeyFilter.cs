using System;
using System.Reflection;
using System.Windows.Forms;

namespace Core.Common
{
	/// <summary>
	/// F1 help in the dialogs under Mono: Windows turns F1 into the form's HelpRequested itself,
	/// Mono's Windows Forms doesn't, so this filter of the message loop raises it.
	/// </summary>
	public sealed class HelpKeyFilter : IMessageFilter
	{
		#region Methods

		private const int WM_KEYDOWN = 0x100;

		/// <summary>Adds the filter to the message loop when running on Mono.</summary>
		public static void Install()
		{
			if (Type.GetType("Mono.Runtime") != null)
				Application.AddMessageFilter(new HelpKeyFilter());
		}

		/// <summary>Raises HelpRequested on the form of the control that got F1; every key still goes on.</summary>
		public bool PreFilterMessage(ref Message m)
		{
			Control c = m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.F1 ? Control.FromChildHandle(m.HWnd) : null;
			Form form = c == null ? null : c.FindForm();
			if (form != null)
				typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new HelpEventArgs(Control.MousePosition) });
			return false;
		}

		#endregion
	}
}
