using System;
using System.IO;
using System.Windows.Forms;

namespace Core.Common
{
	/// <summary>
	/// Records unexpected errors: appended to Errors.log in the user folder and reported to the
	/// customer service (ReportError).
	/// </summary>
	public static class ExceptionPublisher
	{
		#region Publish

		/// <summary>
		/// Logs and reports an error caught at "where". Never throws.
		/// </summary>
		public static void Publish(Exception ex, string where)
		{
			string text = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}{2}", DateTime.Now, where, Environment.NewLine, ex);
			try
			{
				File.AppendAllText(Path.Combine(Config.UserDataPath, "Errors.log"), text + Environment.NewLine);
			}
			catch
			{
			}
			try
			{
				GeneralTools.CallCustomerService("ReportError", GeneralTools.RegistrationValue("Email"), text, Application.ProductVersion, Preferences.Instance.AppFlavour.ToString());
			}
			catch
			{
			}
		}

		#endregion
	}
}
