// Stand-in for Android.OS.Process: the phone's process id and its kill call, over this process.
using System;

namespace Android.OS
{
    public static class Process
    {
        public static int MyPid()
        {
            return Environment.ProcessId;
        }

        public static void KillProcess(int pid)
        {
            if (pid == MyPid())
                Environment.Exit(0);
            System.Diagnostics.Process.GetProcessById(pid).Kill();
        }
    }
}
