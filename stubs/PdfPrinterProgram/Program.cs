// Plain stand-in for the installed PDF printer program that HotFolder starts (no conversion engine).
// It takes the program's command line, either
//   /PrintFile="C:\in\a.docx" /PrinterName="Printer"
// or, for a file the printer converts directly,
//   "C:\in\a.pdf" /PrinterName="Printer"
// looks up the profile that the printer maps to in the shared printer settings, and writes one
// small PDF, named after the input file, into that profile's autosave folder. Exit code 0 when the
// PDF is written, 1 for a bad command line, 2 when the printer, its profile or the folder is missing.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using taldario.PDFCreator.Conversion.Settings;

namespace PdfPrinterProgram
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string file = null, printer = null;
            foreach (var arg in args)
            {
                var m = Regex.Match(arg, "^/(PrintFile|PrinterName)=\"?(.*?)\"?$", RegexOptions.IgnoreCase);
                if (!m.Success)
                    file = file ?? arg.Trim('"');
                else if (m.Groups[1].Value.Equals("PrinterName", StringComparison.OrdinalIgnoreCase))
                    printer = m.Groups[2].Value;
                else
                    file = m.Groups[2].Value;
            }
            if (string.IsNullOrEmpty(file) || string.IsNullOrEmpty(printer))
            {
                Console.Error.WriteLine("usage: PdfPrinterProgram /PrintFile=\"file\" /PrinterName=\"printer\"");
                return 1;
            }

            var settings = PdfCreatorSettings.Load();
            var profile = settings.GetProfileByGuid(settings.GetProfileGuidForPrinter(printer));
            var folder = profile?.AutoSave.TargetDirectory;
            if (string.IsNullOrEmpty(folder))
            {
                Console.Error.WriteLine("no autosave folder for printer " + printer);
                return 2;
            }

            Directory.CreateDirectory(folder);
            var name = Path.GetFileNameWithoutExtension(file.Replace('\\', Path.DirectorySeparatorChar));
            var target = Path.Combine(folder, name + ".pdf");
            for (int i = 2; File.Exists(target); i++)
                target = Path.Combine(folder, name + "_" + i + ".pdf");
            File.WriteAllBytes(target, MakePdf(name + " (" + profile.Name + ")"));
            Console.WriteLine(target);
            return 0;
        }

        /// <summary>A one-page PDF that shows the given line of text.</summary>
        public static byte[] MakePdf(string text)
        {
            var escaped = Regex.Replace(new string(text.Where(c => c >= ' ' && c < 127).ToArray()), @"[()\\]", @"\$0");
            var content = "BT /F1 18 Tf 72 720 Td (" + escaped + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n")
               .Append(xref).Append("\n%%EOF\n");
            return Encoding.ASCII.GetBytes(pdf.ToString());
        }
    }
}
