/*
 * Reads and writes INI settings through the same kernel32 byte-array calls as IniFile, but the
 * file name lives in a static field shared by every instance. Each constructor call replaces that
 * name for all later calls, and config.ini is used while it is empty. write_ini always writes into
 * a PdfPrint folder under the user's temp directory, while read_ini reads from there only when
 * given that exact folder path, and otherwise from the executable's directory. read_ini lowercases
 * every value; for the language key it also picks a supported culture code, may write a correction
 * back, and sets the thread's UI culture.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Globalization;



namespace taldario.PDFCreator.Utilities.UserUtility
{
    public class ini_config
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern bool WritePrivateProfileString(byte[] section, byte[] key, byte[] val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern int GetPrivateProfileString(byte[] section, byte[] key, byte[] def, byte[] retVal, int size, string filePath);

        static string ini_name;
        /// <summary>
        /// GetTempPath returns a path ending in a backslash, so this gives a folder such as
        /// ...\Temp\PdfPrint.
        /// </summary>
        static String tempPath = System.IO.Path.GetTempPath() + "PdfPrint";
        // Read on each use, so that it follows the file name given last.
        static String tempConfig => tempPath + "\\" + (string.IsNullOrEmpty(ini_name) ? "config.ini" : ini_name);

        /// <summary>
        /// Even an instance created only to write changes the file name that the static read_ini
        /// uses afterwards.
        /// </summary>
        public ini_config(string file_name)
        {
            ini_name = file_name;
        }

        /// <summary>
        /// 存储临时文件夹
        /// </summary>
        public String TempPath
        {
            get { return tempPath; }
        }

        /// <summary>
        /// 获取文件路径在操作系统中字符串的字节表示形式
        /// </summary>
        private static byte[] getBytes(string s, string encodingName)
        {
            // The API reads each string up to a zero byte, so one is appended.
            return s == null ? null : Encoding.GetEncoding(encodingName).GetBytes(s + "\0");
        }
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="iniPath">文件地址</param>
        /// <param name="section">节点</param>
        /// <param name="key">键值</param>
        /// <param name="def">默认值</param>
        /// <param name="encodingName">编码方式</param>
        /// <param name="size">字符串大小</param>
        /// <returns>指定的key对应的段（section）的值</returns>
        public static string IniReadValue(string section, string key, string iniPath, string def = "", string encodingName = "utf-8", int size = 1024)
        {
            byte[] bytes = new byte[size];
            // The buffer, truncation and decoding rules are the same as in IniFile: at most size -
            // 1 bytes come back, decoded and trimmed.
            int reCount = GetPrivateProfileString(getBytes(section, encodingName), getBytes(key, encodingName), getBytes(def, encodingName), bytes, size, iniPath);
            return Encoding.GetEncoding(encodingName).GetString(bytes, 0, reCount).Trim();
        }

        /// <summary>
        /// 向配置文件中写数据
        /// </summary>
        /// <param name="iniPath">文件地址</param>
        /// <param name="section">节点名称</param>
        /// <param name="key">键值</param>
        /// <param name="value">对应的value</param>
        /// <param name="encodingName">写入的编码</param>
        /// <returns>是否写入数据</returns>
        public bool IniWriteValue(string section, string key, string value, string iniPath, string encodingName = "utf-8")
        {
            return WritePrivateProfileString(getBytes(section, encodingName), getBytes(key, encodingName), getBytes(value, encodingName), iniPath);
        }

        /// <summary>
        /// 存储配置信息方法
        /// </summary>
        /// <param name="node_name">节点名称</param>
        /// <param name="str">数据</param>
        public bool write_ini(string node_name, string str, string section_name = "App")
        {
            // CreateDirectory also creates missing parent folders, and it does nothing if the
            // folder already exists.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            return IniWriteValue(section_name, node_name, str, tempConfig);
        }

        /// <summary>
        /// 读取配置信息
        /// </summary>
        /// <param name="node_name">节点名称</param>
        /// <param name="iniPath">存储目的路径</param>
        public static String read_ini(string node_name, string section_name = "App", string iniPath = "")
        {
            String str;

            // The comparison is exact and case-sensitive, so a trailing backslash or different
            // casing falls through to the application-directory branch; a null iniPath throws
            // here.
            if (iniPath.Equals(tempPath))
            {
                str = IniReadValue(section_name, node_name, tempConfig).ToLower();
            }
            else
            {
                // get_app_dir ends with a backslash, so the file name is appended directly.
                str = IniReadValue(section_name, node_name, get_app_dir() + (string.IsNullOrEmpty(ini_name) ? "config.ini" : ini_name)).ToLower();
            }
            if (node_name == "language")
            {
                if (string.IsNullOrEmpty(str))
                {
                    // With no stored value, the language comes from the thread's culture. The
                    // invariant culture has an empty name, which leads to the installed UI
                    // culture.
                    string default_language = Thread.CurrentThread.CurrentCulture.Name.ToLower();
                    if (string.IsNullOrEmpty(default_language) || string.Equals(default_language, ""))
                    {
                        default_language = CultureInfo.InstalledUICulture.Name.ToLower();
                    }
                    // From here, names are mapped by prefix: "en-us" gives "en", "ja-jp" gives
                    // "ja", "zh-tw" and "zh-hk" give "zh-tw", and other names such as "de-de" give
                    // "zh-cn".
                    if (string.IsNullOrEmpty(default_language) || string.Equals(default_language, ""))
                    {
                        str = "zh-cn";
                    }
                    else if (default_language.Substring(0, 2) == "en")
                    {
                        str = "en";
                    }
                    else if (default_language.Substring(0, 2) == "ja" || default_language.Substring(2) == "jp")
                    {
                        str = "ja";
                    }
                    else if (default_language.Substring(0, 5) == "zh-tw" || default_language.Substring(0, 5) == "zh-hk")
                    {
                        str = "zh-tw";
                    }
                    else
                    {
                        str = "zh-cn";
                    }
                }
                else
                {
                    // A stored value outside the four supported codes is replaced by "en", and
                    // "en" is written back to the temp config of the same file name.
                    if (new List<string>() { "zh-cn", "zh-tw", "en", "ja" }.Contains(str) == false)
                    {
                        str = "en";
                        // Constructing with the current name leaves the shared file name
                        // unchanged.
                        new ini_config(ini_name).write_ini("language", "en", "App");
                    }
                }
                // At this point str is one of the four supported codes, each at least two
                // characters long, so Substring(0, 2) does not throw.
                if (str.Substring(0, 2) == "ja" || str.Substring(2) == "jp")
                {
                    str = "ja";
                }
                else if (str.Substring(0, 2) == "zh-tw" || str.Substring(2) == "zh-hk")
                {
                    str = "zh-tw";
                }

                // If the culture cannot be created, the thread's UI culture stays as it was and
                // "zh-cn" is returned.
                try
                {
                    // Only the calling thread's UI culture changes; other threads keep their own.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(str);
                }
                catch
                {
                    str = "zh-cn";
                }
            }
            return str;
        }

        private static string get_app_dir()
        {
            // The result is the running executable's path up to and including its last backslash,
            // so C:\App\tool.exe gives C:\App\.
            string exePath = Process.GetCurrentProcess().MainModule.FileName;
            return exePath.Substring(0, exePath.LastIndexOf('\\') + 1);
        }
    }
}
