using System;
using System.IO;
using taldario.PDFCreator.Utilities.UserUtility;

namespace UtilitiesExample
{
    public static class Program
    {
        public static void Main()
        {
            // U1: a value written to an INI file and read back, and the interface language.
            string dir = Path.Combine(Path.GetTempPath(), "UtilitiesExample");
            Directory.CreateDirectory(dir);
            var ini = new IniFile(Path.Combine(dir, "example.ini"));
            ini.IniWriteValue("App", "greeting", "hello");
            Console.WriteLine("U1 INI value: " + ini.IniReadValue("App", "greeting"));
            Console.WriteLine("U1 language: " + ini_config.read_ini("language"));

            // U3: the short name of an existing folder.
            Console.WriteLine("U3 short name: " + pubMethod.GetShortName(dir));

            // U4: machine ids, or their fallbacks where the machine has no such data.
            Console.WriteLine("U4 disk serial: [" + pubMethod.GetDiskSerialNumber() + "], MAC: [" + pubMethod.macAddress() + "], CPU: [" + pubMethod.cpuSeries() + "]");

            // U6: the OCR page address is opened by the system, when it has a program for it.
            Transffer.OCRURL = "https://ocr.example/scan";
            try
            {
                Utility.visitHttpAddress("ocr");
                Console.WriteLine("U6 opened: " + Transffer.OCRURL);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Console.WriteLine("U6 no program here opens " + Transffer.OCRURL + ": " + e.Message);
            }
        }
    }
}
