using System;
using System.Threading;

namespace taldario.HotFolder.Helper
{
    /// <summary>
    /// Looks at named system mutexes without keeping them.
    /// </summary>
    public class MutexHelper : IMutexHelper
    {
        /// <summary>
        /// True when the mutex exists and another thread holds it.
        /// </summary>
        public bool ExistsInOtherThread(string mutexName)
        {
            return !WaitForMutex(mutexName, TimeSpan.Zero);
        }

        /// <summary>
        /// True when the mutex does not exist or could be taken within the timeout; it is released
        /// at once.
        /// </summary>
        public bool WaitForMutex(string mutexName, TimeSpan timeout)
        {
            if (!System.Threading.Mutex.TryOpenExisting(mutexName, out var mutex))
                return true;

            using (mutex)
            {
                try
                {
                    if (!mutex.WaitOne(timeout))
                        return false;
                }
                catch (AbandonedMutexException)
                {
                    // An abandoned mutex is taken over by this wait.
                }

                mutex.ReleaseMutex();
                return true;
            }
        }
    }
}
