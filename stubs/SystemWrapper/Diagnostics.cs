// Stand-in for the SystemWrapper library's process wrappers (not served by any registry):
// the called members only, each passing straight to System.Diagnostics.Process.
using System.Diagnostics;

namespace SystemInterface.Diagnostics
{
    public interface IProcessStartInfo
    {
        ProcessStartInfo ProcessStartInfoInstance { get; }
        string FileName { get; set; }
        string Arguments { get; set; }
    }

    public interface IProcess
    {
        IProcessStartInfo StartInfo { get; set; }
        bool HasExited { get; }
        int ExitCode { get; }
        bool Start();
        void WaitForExit();
        bool WaitForExit(int milliseconds);
    }
}

namespace SystemWrapper.Diagnostics
{
    using SystemInterface.Diagnostics;

    public class ProcessStartInfoWrap : IProcessStartInfo
    {
        public ProcessStartInfoWrap() : this(new ProcessStartInfo()) { }

        public ProcessStartInfoWrap(ProcessStartInfo startInfo)
        {
            ProcessStartInfoInstance = startInfo;
        }

        public ProcessStartInfo ProcessStartInfoInstance { get; }
        public string FileName { get => ProcessStartInfoInstance.FileName; set => ProcessStartInfoInstance.FileName = value; }
        public string Arguments { get => ProcessStartInfoInstance.Arguments; set => ProcessStartInfoInstance.Arguments = value; }
    }

    public class ProcessWrap : IProcess
    {
        private IProcessStartInfo _startInfo;

        public ProcessWrap() : this(new Process()) { }

        public ProcessWrap(Process process)
        {
            ProcessInstance = process;
            _startInfo = new ProcessStartInfoWrap(process.StartInfo);
        }

        private Process ProcessInstance { get; }

        public IProcessStartInfo StartInfo
        {
            get => _startInfo;
            set
            {
                _startInfo = value;
                ProcessInstance.StartInfo = value.ProcessStartInfoInstance;
            }
        }

        public bool HasExited => ProcessInstance.HasExited;
        public int ExitCode => ProcessInstance.ExitCode;

        public bool Start() => ProcessInstance.Start();

        public void Start(string fileName)
        {
            StartInfo.FileName = fileName;
            ProcessInstance.Start();
        }

        public void Start(string fileName, string arguments)
        {
            StartInfo.FileName = fileName;
            StartInfo.Arguments = arguments;
            ProcessInstance.Start();
        }

        public void WaitForExit() => ProcessInstance.WaitForExit();
        public bool WaitForExit(int milliseconds) => ProcessInstance.WaitForExit(milliseconds);
    }
}
