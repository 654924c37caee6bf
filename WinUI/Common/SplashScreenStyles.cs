using System;
using System.Windows.Forms;
using WinUI.Help;

namespace WinUI.Common
{
	#region SplashScreenStyles

	/// <summary>Specifies a combination of styles for the current Splash Screen.</summary>
	[Flags()]
	public enum SplashScreenStyles
	{
		/// <summary>No styles specified.</summary>
		None = 0,
		/// <summary>Splash Screen form will not set any forms styles.</summary>
		DontSetFormStyles = 1,
		/// <summary>Splash Screen form will always be on top of other forms.</summary>
		TopMost = 2,
		/// <summary>Splash Screen Form will never set the Form's BorderStyle property.</summary>
		DontSetBorderStyle = 4,
	}

	#endregion
}
