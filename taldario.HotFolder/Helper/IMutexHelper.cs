/*
 * Declares checks on a named mutex: whether it is held elsewhere, and waiting for it with a
 * timeout.
 */
using System;

namespace taldario.HotFolder.Helper
{
    public interface IMutexHelper
    {
        bool ExistsInOtherThread(string mutexName);
        bool WaitForMutex(string mutexName, TimeSpan timeout);
    }
}
