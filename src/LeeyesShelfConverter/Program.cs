/*
 * Entry point that sets up application info and runs the main form.
 */
using System;
using System.Windows.Forms;

using forms = System.Windows.Forms;

namespace LeeyesShelfConverter
{
	internal static class Program
	{
		/// <summary>Main</summary>
		[STAThread]
		static void Main()
		{
			// Runs before the try block, so a failure here is not caught by the error dialog
			// below.
			BELLERO.AppUtil.SetSafeCurrentDirectory();

			try {
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				BELLERO.AppInfo.SetDefault();
				BELLERO.AppInfo.Image32 = Properties.Resources.icon_32;
				BELLERO.AppInfo.Image48 = Properties.Resources.icon_48;
				BELLERO.AppInfo.DisplayName = LeeyesShelfConverter.Properties.Resources.StringDisplayName;
				BELLERO.AppInfo.HomepageUrl = Properties.Resources.StringHomepageUrl;

				Application.Run(new FormMain());
			}
			catch (Exception e) {
				// Any exception that escapes setup or the message loop is shown in a dialog with
				// no owner window.
				new BELLERO.FormError().ShowDialog(null, "", e);
			}
		}
	}
}
