using System;
using System.Windows.Forms;
using taldario.PDFCreator.Conversion.Settings;
using taldario.PDFCreator.Forms;
using taldario.PDFCreator.Helper;

namespace DialogsExample
{
	/// <summary>
	/// DialogsExample &lt;dialog&gt;: opens the PDF printer dialog named on the command line.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Form form;
			switch (args.Length > 0 ? args[0] : string.Empty)
			{
				case "register":
					form = new frmRegister();
					break;
				case "app":
					return ShowAppSettings();
				case "profile":
					return ShowProfileSettings();
				default:
					Console.Error.WriteLine("usage: DialogsExample <dialog>   (dialogs: register, app, profile)");
					return 1;
			}
			Application.Run(form);
			return 0;
		}

		/// <summary>The application settings dialog on the shared settings; OK saves what it hands back.</summary>
		private static int ShowAppSettings()
		{
			var settings = LoadSharedSettings();
			using (var form = new AppSettingsForm())
			{
				form.ApplyAppSettings(settings);
				if (form.ShowDialog() == DialogResult.OK)
				{
					settings.ApplicationSettings = form.StoreAppSettings();
					settings.Save();
				}
			}
			return 0;
		}

		/// <summary>
		/// The profile settings dialog on the shared settings. OK leaves the edited profiles in its
		/// Settings, Cancel the ones it was given; what it hands back is saved.
		/// </summary>
		private static int ShowProfileSettings()
		{
			var settings = LoadSharedSettings();
			using (var form = new ProfileSettingsForm())
			{
				form.ApplySettings(settings);
				form.ShowDialog();
				form.Settings.Save();
			}
			return 0;
		}

		/// <summary>The shared settings, handed to the dialogs' helpers and repaired as the dialogs expect.</summary>
		private static PdfCreatorSettings LoadSharedSettings()
		{
			var settings = PdfCreatorSettings.Load();
			SettingsHelper.Settings = settings;
			SettingsHelper.RepairSettings(settings);
			return settings;
		}
	}
}
