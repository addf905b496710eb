using System;
using System.IO;
using taldario.PDFCreator.Utilities.UserUtility;

namespace UtilitiesExample
{
    public static class Program
    {
        public static void Main()
        {
            // A value written to an INI file and read back, and the interface language.
            string dir = Path.Combine(Path.GetTempPath(), "UtilitiesExample");
            Directory.CreateDirectory(dir);
            var ini = new IniFile(Path.Combine(dir, "example.ini"));
            ini.IniWriteValue("App", "greeting", "hello");
            Console.WriteLine("INI value: " + ini.IniReadValue("App", "greeting"));
            Console.WriteLine("language: " + ini_config.read_ini("language"));

            // The short name of an existing folder.
            Console.WriteLine("short name: " + pubMethod.GetShortName(dir));

            // Machine ids, or their fallbacks where the machine has no such data.
            Console.WriteLine("disk serial: [" + pubMethod.GetDiskSerialNumber() + "], MAC: [" + pubMethod.macAddress() + "], CPU: [" + pubMethod.cpuSeries() + "]");

            // The OCR page address is opened by the system, when it has a program for it.
            Transffer.OCRURL = "https://ocr.example/scan";
            try
            {
                Utility.visitHttpAddress("ocr");
                Console.WriteLine("opened: " + Transffer.OCRURL);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Console.WriteLine("no program here opens " + Transffer.OCRURL + ": " + e.Message);
            }
        }
    }
}
