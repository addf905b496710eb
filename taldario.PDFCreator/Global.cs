using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;

namespace taldario.PDFCreator
{
	/// <summary>
	/// The registration state that frmRegister fills in, and the licence check behind it.
	/// The licence service's address and the licence file's path are the app settings
	/// "LicenseService" and "LicenseFile"; without a service address the licence cannot be checked.
	/// </summary>
	public static class Global
	{
		public static string sEMail = string.Empty;
		public static string sKey = string.Empty;
		public static bool CheckedService;
		public static bool Registered;
		public static string sLicenseService = ConfigurationManager.AppSettings["LicenseService"];
		public static string sLicenseFile = ConfigurationManager.AppSettings["LicenseFile"] ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "license.xml");
		public static Uri urlPurchase = new Uri("https://www.vendor.example/");

		public static class clsMessages
		{
			public static string sFatalErr = "A fatal error has occurred.";
			public static string sPermissionDenied = "Permission denied: the license file could not be written.";
		}

		/// <summary>
		/// Posts sEMail and sKey to the licence service. CheckedService tells whether the service
		/// answered, Registered whether it accepted them.
		/// </summary>
		public static void WebService()
		{
			CheckedService = false;
			Registered = false;
			try
			{
				using (WebClient webClient = new WebClient())
				{
					NameValueCollection values = new NameValueCollection { { "email", sEMail }, { "key", sKey } };
					string answer = Encoding.UTF8.GetString(webClient.UploadValues(sLicenseService, values));
					CheckedService = true;
					Registered = answer.Trim() == "accepted";
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
