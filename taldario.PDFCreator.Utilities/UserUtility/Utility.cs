/*
 * Maps a short key to a target address and opens it through the shell. If that start throws, the
 * address is passed to iexplore.exe instead.
 */
using System.Diagnostics;

namespace taldario.PDFCreator.Utilities.UserUtility
{
    public static class Utility
    {
        public static void visitHttpAddress(string httpType)   //访问网页
        {
            // Used whenever the key matches none of the cases below.
            string httpAddress = "https://www.printvendor.example/print";     //备用地址
            bool qqFlag = false;
            switch (httpType)
            {
                case "qq":                      //QQ聊天窗口
                    // Opens a chat window through the tencent: scheme, and sets the flag that
                    // picks a web fallback address if this start fails.
                    httpAddress = "tencent://message/?uin=" + Transffer.KFQQ;
                    qqFlag = true;
                    break;
                case "bj":
                    httpAddress = "https://www.printvendor.example/print";
                    break;
                case "ocr":
                    // An empty configured OCR address falls back to the default page.
                    if (Transffer.OCRURL.Length > 0)
                        httpAddress = Transffer.OCRURL;       //OCR识别界面
                    else
                        httpAddress = "https://www.printvendor.example/print";
                    break;
                case "kf":                  //联系客服
                    httpAddress = "https://www.printvendor.example/print";
                    break;
            }
            try
            {

                System.Diagnostics.Process.Start(httpAddress);

            }
            catch
            {
                // iexplore.exe cannot open the tencent: scheme, so a chat start is swapped for the
                // equivalent web address before the fallback.
                if (qqFlag)
                    httpAddress = "http://wpa.qq.com/msgrd?uin=" + Transffer.KFQQ;
                System.Diagnostics.Process.Start("iexplore.exe", httpAddress);

            }
        }
    }
}
