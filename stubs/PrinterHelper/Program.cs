// Stand-in for the PDF printer program's printer helper (PrinterHelper.exe). It takes the
// helper's command line, /AddPrinter="name" or /DeletePrinter="name", and makes the change with
// CUPS' lpadmin: a printer is a CUPS queue that prints to /dev/null (HotFolder's files never go
// through it; the PDF printer program's stand-in writes the PDFs). Exit code 0 when lpadmin did
// it, 1 when it failed, 2 for a command line it does not know.
using System;
using System.Diagnostics;

namespace PrinterHelperProgram
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 1)
            {
                if (TryGetValue(args[0], "/AddPrinter=", out var name))
                    return Lpadmin("-p \"" + name + "\" -E -v file:///dev/null");
                if (TryGetValue(args[0], "/DeletePrinter=", out name))
                    return Lpadmin("-x \"" + name + "\"");
            }

            Console.Error.WriteLine("Usage: PrinterHelper /AddPrinter=\"name\" | /DeletePrinter=\"name\"");
            return 2;
        }

        private static bool TryGetValue(string argument, string option, out string value)
        {
            value = null;
            if (!argument.StartsWith(option, StringComparison.OrdinalIgnoreCase))
                return false;
            value = argument.Substring(option.Length).Trim('"');
            return value.Length > 0;
        }

        private static int Lpadmin(string arguments)
        {
            var startInfo = new ProcessStartInfo("lpadmin", arguments) { UseShellExecute = false };
            using (var process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return process.ExitCode == 0 ? 0 : 1;
            }
        }
    }
}
