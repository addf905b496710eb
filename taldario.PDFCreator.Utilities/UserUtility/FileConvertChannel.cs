/*
 * A single shared instance relays UI and account notifications: a caller invokes an On... method,
 * and every subscriber of the matching event receives this instance with empty arguments. The
 * instance also carries two flags. IsAppExist can be set by anyone, while IsFinished starts true
 * and has only a private setter. Two static helpers do not use the instance: GetAllFiles collects
 * file paths recursively, and IsDirHaveRight probes a directory for read and write access.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace taldario.PDFCreator.Utilities.UserUtility
{
    /// <summary>
    /// 文件转换单例
    /// </summary>
    public class FileConvertChannel
    {
        private object m_LockObject = new object();

        /// <summary>
        /// The constructor is private, so the only instance is the one NestedClass creates.
        /// </summary>
        private FileConvertChannel()
        {
            IsFinished = true;
        }

        public bool IsAppExist { get; set; }

        public bool IsFinished { get; private set; }

        public event EventHandler<EventArgs> DialogOpened;

        public event EventHandler<EventArgs> DialogClosed;
        public event EventHandler<EventArgs> UserLoginSuc;
        public event EventHandler<EventArgs> UserLoginSucWb;
        public event EventHandler<EventArgs> UserBuySuc;
        public event EventHandler<EventArgs> UserWinTip;
        public event EventHandler<EventArgs> BuyWinTip;
        public event EventHandler<EventArgs> OutputTop;
        public event EventHandler<EventArgs> TipTop;
        public event EventHandler<EventArgs> OnTrialTip;
        public event EventHandler<EventArgs> ReAddTip;

        /// <summary>
        /// The runtime runs the static field initializer in NestedClass once, so every caller gets
        /// the same object.
        /// </summary>
        public static FileConvertChannel Singleton
        {
            get { return NestedClass.Singleton; }
        }

        /// <summary>
        /// Each On... method checks for subscribers before raising the event, since invoking an
        /// event with none throws NullReferenceException. Handlers run synchronously on the
        /// caller's thread.
        /// </summary>
        public void OnReAddTip()
        {
            if (ReAddTip != null)
                ReAddTip(this, EventArgs.Empty);
        }

        public void OnOnTrialTip()
        {
            if (OnTrialTip != null)
                OnTrialTip(this, EventArgs.Empty);
        }

        public void OnTipTop()
        {
            if (TipTop != null)
                TipTop(this, EventArgs.Empty);
        }

        public void OnOutputTop()
        {
            if (OutputTop != null)
                OutputTop(this, EventArgs.Empty);
        }

        public void OnBuyWinTip()
        {
            if (BuyWinTip != null)
                BuyWinTip(this, EventArgs.Empty);
        }
        public void OnUserWinTip()
        {
            if (UserWinTip != null)
                UserWinTip(this, EventArgs.Empty);
        }
        public void OnUserBuySuc()
        {
            if (UserBuySuc != null)
                UserBuySuc(this, EventArgs.Empty);
        }
        public void OnUserLoginSuc()
        {
            if (UserLoginSuc != null)
                UserLoginSuc(this, EventArgs.Empty);
        }
        public void OnUserLoginSucWb()
        {
            if (UserLoginSucWb != null)
                UserLoginSucWb(this, EventArgs.Empty);
        }

        public void OnDialogOpened()
        {
            if (DialogOpened != null)
                DialogOpened(this, EventArgs.Empty);
        }

        public void OnDialogClosed()
        {
            if (DialogClosed != null)
                DialogClosed(this, EventArgs.Empty);
        }

        /// <summary>
        /// A file path yields a one-item list, and a path that is neither a file nor a directory
        /// yields an empty list. For a directory, its own files come before those of each
        /// subdirectory, walked recursively. For example, folder A holding a.txt and subfolder B
        /// with b.txt gives A\a.txt, then A\B\b.txt. Exceptions from listing, such as denied
        /// access, propagate to the caller.
        /// </summary>
        public static List<string> GetAllFiles(string filePath)
        {
            var result = new List<string>();
            if (File.Exists(filePath))
            {
                result.Add(filePath);
            }
            if (Directory.Exists(filePath))
            {
                var files = Directory.GetFiles(filePath);
                result.AddRange(files);
                var dirs = Directory.GetDirectories(filePath);
                foreach (var s in dirs)
                {
                    var dirList = GetAllFiles(s);
                    result.AddRange(dirList);
                }
            }
            return result;
        }

        /// <summary>
        /// err is set only when false is returned. Read access is checked by listing files, and
        /// write access by creating and deleting a file with a new unique name, so no existing file
        /// is touched.
        /// </summary>
        public static bool IsDirHaveRight(string path, ref string err)
        {
            try
            {
                Directory.GetFiles(path);
            }
            catch
            {
                // Any exception from listing is reported as missing read permission, including a
                // missing or malformed path.
                err = "当前路径：" + path + "无读取权限，请检查!";
                return false;
            }
            // The name is joined with a literal backslash, so this relies on Windows path syntax.
            var tempPath = path + "\\" + Guid.NewGuid().ToString("N") + ".txt";
            try
            {
                File.WriteAllText(tempPath, "test");
                // If the write succeeds but the delete throws, the test file stays and the method
                // still reports missing write permission.
                File.Delete(tempPath);
            }
            catch
            {
                err = "当前路径：" + path + "无写入权限，请检查!";
                return false;
            }
            return true;
        }
        public void RegeditSuccess()
        {

        }

        private class NestedClass
        {
            public static readonly FileConvertChannel Singleton = new FileConvertChannel();
        }
    }
}
