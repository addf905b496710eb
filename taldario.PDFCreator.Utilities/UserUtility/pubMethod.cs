using System;
using System.Text;
using System.Management;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.IO;

namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    ///  公共方法类
    /// </summary>
    public   class pubMethod
    {

        /// <summary>
        /// Win32 call that writes the 8.3 short form of a path into the buffer and returns 0 on
        /// failure; SetLastError lets GetShortName raise the matching Win32Exception.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]

        static extern int GetShortPathName(
          string longPath,
          StringBuilder shortPath,int bufSize);

        /// <summary>
        /// 远程信息截取
        /// </summary>
        /// <param name="sRemoteStr"></param>
        /// <param name="sStr"></param>
        /// <param name="sKeywordType"></param>
        /// <returns></returns>
        public   static string remoteInfoSplit(string sRemoteStr,string sStr, string sKeywordType)
        {
            string sTmpStr = "";
            int iLen = 0;

            //获得关键字类型所占字符数
            if (sKeywordType == "string")
            {
                // For a string value the key is followed by quote, colon and opening quote (3
                // chars); for other values only by quote and colon (2 chars).
                iLen = 3;
            }
            else
            {
                iLen = 2;
            }

            //分割出关键字
            sTmpStr = sRemoteStr.Substring(sRemoteStr.IndexOf(sStr));
            // Skips the key plus iLen quote or colon characters and stops before the first '}'.
            // Example: {"name":"abc","x":1} with name and string gives abc","x":1 and then abc.
            // A missing key or '}' throws ArgumentOutOfRangeException.
            sTmpStr = sTmpStr.Substring(sStr.Length + iLen, sTmpStr.IndexOf('}') - (sStr.Length + iLen));

            int iStrPos = 0;
            // Numeric trace: {"x":12,"y":3} with x gives 12,"y":3 after the cut above, and the
            // comma then leaves 12.
            if (sKeywordType == "string")
            {
                //分割其他关键字
                iStrPos = sTmpStr.IndexOf('"');
            }
            else
            {
                //分割其他关键字
                iStrPos = sTmpStr.IndexOf(',');
            }

            // Cut at the delimiter; without one the text stays whole.
            if (iStrPos >= 0)
            {
                sTmpStr = sTmpStr.Substring(0, iStrPos);
            }

            return sTmpStr;
        }


       

        #region 设置文件隐藏
        /// <summary>
        /// 设置文件隐藏
        /// </summary>
        /// <param name="aFilePath"></param>
        /// <returns></returns>
        public  static void SetFileAttributes(string aFilePath)
        {
                  
            // Tests the flag through the enum's text form. SetAttributes then replaces the whole
            // attribute set with Hidden alone, so flags such as ReadOnly or Archive are cleared.
            if (System.IO.File.GetAttributes(aFilePath).ToString().IndexOf("Hidden") == -1)
            {
                System.IO.File.SetAttributes(aFilePath, System.IO.FileAttributes.Hidden);
            }
        }
        #endregion

        #region 获取电脑硬盘标识
        /// <summary>
        /// 获取电脑硬盘标识
        /// </summary>
        /// <returns></returns>
        public  static string GetDiskSerialNumber()
        {
            // Any WMI failure, including a null SerialNumber property, yields an empty string;
            // with no media instances the result is null.
            try
            {
                using ManagementObjectSearcher rom = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                using ManagementObjectCollection media = rom.Get();
                string sn = null;
                foreach (ManagementObject mo in media)
                {
                    sn = mo["SerialNumber"].ToString().Trim();
                    // Only the first physical media instance is read.
                    break;
                }
                return sn;
            }
            catch
            {
                return "";
            }
        }
        #endregion 
        #region 取得本机物理地址

        public static  string macAddress()
        {
            IPHostEntry localMachine = Dns.GetHostEntry(Dns.GetHostName());
            //枚举主机的IP地
            int i = 0;
            int Upper = localMachine.AddressList.GetUpperBound(0);
            string ClientIP = "";
            // Takes the first address whose text, with dots removed, parses as a number, which
            // selects a dotted IPv4 form over an IPv6 one. If none parses, the last address in the
            // list is kept.
            for (i = 0; i <= Upper; i++)
            {
                ClientIP = localMachine.AddressList[i].ToString();
                double ipl = 0;
                if (double.TryParse(ClientIP.Replace(".", ""), out ipl))
                    break;
            }

            //接着就是关键的算法了
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            String remoteServer = ClientIP.Trim();
            //Ping 对象
            using Ping ping = new Ping();
            //Ping 选项
            PingOptions pingoptions = new PingOptions();
            pingoptions.DontFragment = true;
            //需要传到远程主机上的数据
            string data = "test data abcabc";
            byte[] buf = Encoding.ASCII.GetBytes(data);
            int timeout = 120;

            // Ping with a 120 ms timeout; DNS and ping exceptions are not caught here and reach
            // the caller.
            PingReply ping_status = ping.Send(remoteServer, timeout, buf, pingoptions);
            string mac = "";

            // On a failed ping the result is an empty string.
            if (ping_status.Status == IPStatus.Success)
            {
                foreach (NetworkInterface adapter in adapters)
                {
                    // Keeps the first adapter, in enumeration order, with a non-empty physical
                    // address string. The pinged address plays no part in choosing the adapter.
                    if (mac == "")
                    {
                        mac = adapter.GetPhysicalAddress().ToString();
                    }

                }
            }
            return mac;
        }
        #endregion

        #region 取得CPU序列号
        /// <summary>
        /// 取得CPU序列号
        /// </summary>
        /// <returns></returns>
        public static  string cpuSeries()
        {
            string cpuId = "";
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection mo = mc.GetInstances();
                // Each instance overwrites cpuId, so with several processors the last one's id is
                // returned; with none the result is empty.
                foreach (ManagementObject mo2 in mo)
                {
                    cpuId = mo2.Properties["ProcessorId"].Value.ToString();
                }
            }
            catch   
            {
                // Any WMI failure, including a null ProcessorId, returns this fixed text.
                return "unknown";
            }
            return cpuId;
        }
        #endregion

        #region 去掉Unicode编码
        /// <summary>
        /// 去掉Unicode编码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static  string DeUnicode(string s)
        {
            Regex reg = new Regex(@"\\u([0-9a-fA-F]{4})", RegexOptions.Compiled);
            return reg.Replace(s, m =>
            {
                short c;
                // HexNumber parsing reads the four digits as a 16-bit pattern, and the cast back
                // to char keeps that code unit.
                if (Int16.TryParse(m.Groups[1].Value,
                    System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture, out c))
                    return "" + (char)c;
                return m.Value;
            });
        }
        #endregion

        #region 获取短文件名
        /// <summary>
        /// 获取短文件名
        /// </summary>
        /// <param name="sLongFileName"></param>
        /// <returns></returns>
        public  static string GetShortName(string sLongFileName)
        {
            StringBuilder shortPath = new StringBuilder(259);
            // A zero return means the call failed; the parameterless Win32Exception picks up the
            // last Win32 error code.
            if (GetShortPathName(sLongFileName, shortPath, shortPath.Capacity) == 0)
            {
                throw new System.ComponentModel.Win32Exception();
            }
            return shortPath.ToString();
        }
        #endregion

        #region 安全截取字符串

            /// <summary>
            /// 安全截取字符串，中文字符算2个长度
            /// </summary>
            /// <param name="stringToSub">需要截取的字符串</param>
            /// <param name="length">截取长度</param>
            /// <returns></returns>
            public  static string GetFirstString(string stringToSub, int length)
            {
                //正则检查stringToSub中是否有中文字符
                Regex regex = new Regex("[\u4e00-\u9fa5]+", RegexOptions.Compiled);

                char[] cstr = stringToSub.ToCharArray();

                StringBuilder rs = new StringBuilder();

                int width = 0;//记录长度

                bool tooLong = false;//记录是否超过限制

                // Widths: characters in the CJK range U+4E00–U+9FA5 and uppercase letters count 2,
                // all others 1. The character that pushes width past the limit is still appended.
                // Example: "ABcd" with length 3 gives A=2, B=4>3, so the result is "AB..". Empty
                // input or any input within the limit comes back unchanged.
                for (int i = 0; i < cstr.Length; i++)
                {
                    if (regex.IsMatch(cstr[i].ToString()))//如果是中文汉字
                    {
                        rs.Append(cstr[i]);
                        width += 2;
                    }
                    else
                    {
                        rs.Append(cstr[i]);//其他字符算一个长度
                        if (char.IsUpper(cstr[i]))
                            width += 2;      //大写的字符算2个长度
                        else
                            width++;
                    }
                    if (width > length)
                    {
                        tooLong = true;
                        break;
                    } 
                }
                if (tooLong)
                    return rs.ToString() + "..";
                else
                    return rs.ToString();
            }

        #endregion

        #region 取得时间戳
        /// <summary>
        /// 取得时间戳
        /// </summary>
        /// <returns></returns>
        public  static  string GetTimeStamp()
        {
            // Convert.ToInt64 rounds fractional seconds to the nearest whole number rather than
            // truncating. The epoch DateTime has unspecified kind, but subtraction ignores kind,
            // so the difference from UtcNow is whole seconds since 1970-01-01 UTC.
            return Convert.ToInt64((DateTime.UtcNow -
                new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds).ToString();

        }
        #endregion

        #region 重命名文件
        public   static void RenameFile(string olderName, string newName)
        {

            // The target is removed first and Copy overwrites anyway. If Copy throws, the old
            // target is already gone and the source remains.
            if (File.Exists(newName))
            {
                File.Delete(newName);
            }
            // 复制文件
            File.Copy(olderName, newName, true);
            // 删除源文件
            if (File.Exists(olderName))
            {
                File.Delete(olderName);
            }
        }
        #endregion
    }

}
