using System;
using System.Windows.Forms;
using taldario.PDFCreator.Forms;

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
				default:
					Console.Error.WriteLine("usage: DialogsExample <dialog>   (dialogs: register)");
					return 1;
			}
			Application.Run(form);
			return 0;
		}
	}
}
