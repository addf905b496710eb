// Stand-in for the maker's taldario.Communication library: a named system mutex held from Acquire
// to Release.
using System.Threading;

namespace taldario.Communication
{
    public class GlobalMutex
    {
        private readonly string _name;
        private Mutex _mutex;

        public GlobalMutex(string name)
        {
            _name = name;
        }

        /// <summary>Takes the mutex, waiting while another process holds it; an abandoned one counts as taken.</summary>
        public void Acquire()
        {
            _mutex = new Mutex(false, _name);
            try
            {
                _mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
            }
        }

        public void Release()
        {
            if (_mutex == null)
                return;
            _mutex.ReleaseMutex();
            _mutex.Dispose();
            _mutex = null;
        }
    }
}
