// Stand-in for DetectOpenFiles and LockedFileEntry, the Windows open-handle enumeration. Only the
// members the program calls; it is never reached while SettingsHelper.Unlock is false.
using System;
using System.Collections.Generic;

namespace EmptyFolderCleaner
{
    public class LockedFileEntry
    {
        public string LockedFile = "";
        public string ProcessFilepath = "";
        public string ProcessName = "";
        public int ProcessID = 0;
        public IntPtr HandlePtr = IntPtr.Zero;
        public bool IsModule = false;
    }

    public class DetectOpenFiles
    {
        /// <summary>No handles can be enumerated here, so nothing is locked.</summary>
        public static List<LockedFileEntry> GetProcessesLockingFile()
        {
            return new List<LockedFileEntry>();
        }

        public static bool UnloadRemoteModule(LockedFileEntry entry)
        {
            return false;
        }

        public static void CloseHandle(IntPtr handle, int processId)
        {
            throw new PlatformNotSupportedException();
        }
    }
}
