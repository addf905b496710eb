/*
 * Reads and writes keys in one INI file, whose path is set at construction, through the Windows
 * profile-string functions in kernel32. Each string is encoded in the chosen encoding (UTF-8 by
 * default) and zero-terminated before the call. With no CharSet given, the byte-array parameters
 * are passed unchanged to the ANSI entry points, so the encoded bytes are stored in the file as
 * they are.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace taldario.PDFCreator.Utilities.UserUtility
{
    public class IniFile
    {
        /// <summary>
        /// The field is public, so changing it redirects all later reads and writes to another
        /// file.
        /// </summary>
        public string path;//INI文件名


        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        //参数说明：section：段落; key：键名；val：数值；filePath：INI文件的完整路径和文件名；
        public static extern bool WritePrivateProfileString(byte[] section, byte[] key, byte[] val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        //参数说明：section：段落; key：键名；def：默认数值;result：返回值, size:参数的字节长度
        public static extern int GetPrivateProfileString(byte[] section, byte[] key, byte[] def, byte[] retVal, int size, string filePath);

        //类的构造函数，传递INI文件名
        public IniFile(string iniPath)
        {
            path = iniPath;
        }

        private static byte[] getBytes(string s, string encodingName)
        {
            // The API reads each string up to a zero byte, so one is appended.
            return s == null ? null : Encoding.GetEncoding(encodingName).GetBytes(s + "\0");
        }
        //读INI文件操作 
        public string IniReadValue(string section, string key, string def = "", string encodingName = "utf-8", int size = 1024)
        {
            // size is both the buffer length and the limit passed to the API. A longer value is
            // truncated so a terminator still fits, which means reCount is at most size - 1.
            byte[] bytes = new byte[size];
            int reCount = GetPrivateProfileString(getBytes(section, encodingName), getBytes(key, encodingName), getBytes(def, encodingName), bytes, size, path);
            // Decoding stops at reCount, which leaves out the terminator and the unused buffer
            // bytes; Trim then removes surrounding whitespace.
            return Encoding.GetEncoding(encodingName).GetString(bytes, 0, reCount).Trim();
        }

        //写INI文件操作
        public bool IniWriteValue(string section, string key, string value, string encodingName = "utf-8")
        {
            // Passing a null value gives the API a null pointer, which deletes the key instead of
            // writing it.
            return WritePrivateProfileString(getBytes(section, encodingName), getBytes(key, encodingName), getBytes(value, encodingName), path);
        }
    }
}
