using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.TestSupport;

namespace Tests
{
	/// <summary>
	/// The forms' resources (.resx) and the embedded files: every form builds from its resources and
	/// opens.
	/// </summary>
	public class ResourcesTests
	{
		#region Helpers

		/// <summary>
		/// Every image list the form holds, with its name: all of them are filled from the resources.
		/// </summary>
		private static void AssertImageListsFilled(Form form)
		{
			foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ImageList list = field.GetValue(form) as ImageList;
				if (list != null)
					Assert.True(list.Images.Count > 0, form.GetType().Name + "." + field.Name + " has no images");
			}
		}

		#endregion

		/// <summary>
		/// Each form looks its images, icons and image lists up in its own resources while it is
		/// built: missing resources or a wrong type throw in the constructor (MainForm's swallows it and
		/// stops before the end of InitializeComponent, whose last steps set the title "Loading..."),
		/// a missing name leaves its image list empty.
		/// The Stories window takes its tab icons from the embedded GIFs and says "temporary
		/// difficulty" when one is missing.
		/// </summary>
		[Fact]
		public void EveryFormOpensFromItsResources()
		{
			WinUI.MainForm main = new WinUI.MainForm();
			try
			{
				Assert.Equal("Loading...", main.Text);
				AssertImageListsFilled(main);
			}
			finally
			{
				WinUI.MainForm.ss.Close(main);
				main.Dispose();
			}

			Func<Form>[] makers =
			{
				() => new WinUI.frmSplash(),
				() => new WinUI.Options.frmOptions(),
				() => new WinUI.Search.frmSearch(),
				() => new WinUI.Stories.frmStories(),
				() => new WinUI.AddFromCD.frmAddFromCD(),
				() => new WinUI.CopyVerses.frmCopyVerses(),
				() => new WinUI.Notes.frmNotes(),
			};
			foreach (Func<Form> make in makers)
			{
				Form form = null;
				List<string> messages = DismissingMessageBoxes(delegate
				{
					form = make();
					AssertImageListsFilled(form);
					form.Show();
					Application.DoEvents();
					// Closing a note window saves the note: that one is only disposed.
					if (!(form is WinUI.Notes.frmNotes))
						form.Close();
				});
				form.Dispose();
				Assert.DoesNotContain(messages, m => m.IndexOf("difficulty") >= 0);
			}
		}
	}
}
