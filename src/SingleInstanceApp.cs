/*
 * Detects another running instance through a named mutex: IsRunning tries to take it without
 * waiting, and Dispose releases it only if that attempt succeeded.
 */
using System.Threading;

internal class SingleInstanceApp : System.IDisposable
{
    private Mutex _siMutex;
    private bool _siMutexOwned;

    public SingleInstanceApp(string name)
    {
        _siMutex = new Mutex(false, name);
        _siMutexOwned = false;
    }

    public bool IsRunning()
    {
        _siMutexOwned = _siMutex.WaitOne(0, true);
        return !_siMutexOwned;
    }

    public void Dispose()
    {
        if (_siMutexOwned)
        {
            _siMutex.ReleaseMutex();
        }
    }
}
