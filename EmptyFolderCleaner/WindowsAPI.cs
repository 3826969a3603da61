/*
 * Declares Win32 interop for process tokens and modules, windows, and shell file icons, plus a
 * helper class that wraps some of them. ProcessInfoHelper finds the executable behind a window in
 * steps: window handle to process id, then open the process for query and read access, then read
 * its main module path. It can then load that file's small shell icon. The icon call reuses one
 * SHFILEINFO field per instance, so one instance should not serve several threads at once.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
namespace EmptyFolderCleaner {
  /// <summary>
  /// Constants and imports for changing the current process token: open the token, look up a
  /// privilege's LUID, then adjust the token with it.
  /// </summary>
  public class NativeWindows {
    public const int SE_PRIVILEGE_ENABLED = 0x00000002;
    public const int TOKEN_QUERY = 0x00000008;
    public const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
    public const string SE_DEBUG_PRIVILEGE = "SeDebugPrivilege";
    
    /// <summary>
    /// Pack = 1 keeps the long at offset 4, giving 4+8+4 = 16 bytes, like a one-entry
    /// TOKEN_PRIVILEGES (count, LUID, attributes). Default packing would align the long to offset 8
    /// and shift both later fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TokPriv1Luid {
      public int Count;
      public long Luid;
      public int Attr;
    }
    
    [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);
    
    [DllImport("kernel32.dll", ExactSpelling = true)]
    public static extern IntPtr GetCurrentProcess();
    
    [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
    public static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
    
    [DllImport("advapi32.dll", SetLastError = true)]
    public static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
    
    /// <summary>
    /// cb is the size of the buffer in bytes, and lpcbNeeded receives the byte count all module
    /// handles would need.
    /// </summary>
    [DllImport("psapi.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    public static extern int EnumProcessModules(IntPtr hProcess, [Out()] IntPtr lphModule, uint cb, out uint lpcbNeeded);
    
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern int GetModuleFileNameEx(IntPtr hProcess, IntPtr hModule, StringBuilder lpFilename, uint nSize);
  }
}
namespace EmptyFolderCleaner {
  internal class ProcessInfoHelper {
    /// <summary>
    /// SHGFI_LARGEICON is zero, so a large icon is returned whenever SHGFI_SMALLICON is not set.
    /// </summary>
    public const uint SHGFI_ICON = 0x000000100;
    public const uint SHGFI_LARGEICON = 0x000000000;
    public const uint SHGFI_SMALLICON = 0x000000001;
    /// <summary>
    /// Holds the return value of the last SHGetFileInfo call made by this instance.
    /// </summary>
    private IntPtr hImgSmall;
    
    [Flags()]
    public enum ProcessAccessFlags : uint {
      All = 0x001F0FFF,
      Terminate = 0x00000001,
      CreateThread = 0x00000002,
      VMOperation = 0x00000008,
      VMRead = 0x00000010,
      VMWrite = 0x00000020,
      DupHandle = 0x00000040,
      SetInformation = 0x00000200,
      QueryInformation = 0x00000400,
      Synchronize = 0x00100000,
    }
    
    [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
    private static extern IntPtr SetForegroundWindowNative(IntPtr hWnd);
    
    [DllImport("user32.dll", SetLastError = true)]
    public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
    
    [DllImport("kernel32.dll")]
    public static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, bool bInheritHandle, uint dwProcessId);
    
    [DllImport("Psapi.dll", SetLastError = true)]
    public static extern uint GetModuleFileNameEx([In()] IntPtr hProcess, [In()] IntPtr hModule, [Out()] StringBuilder lpFilename, [In(), MarshalAs(UnmanagedType.U4)] int nSize);
    
    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool CloseHandle(IntPtr hHandle);
    
    /// <summary>
    /// Mirrors the shell's file-info structure. 260 and 80 are the fixed display-name and type-name
    /// buffer lengths, and Marshal.SizeOf of it is passed as the size argument.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO {
      public IntPtr hIcon;
      public IntPtr iIcon;
      public uint dwAttributes;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string szDisplayName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
      public string szTypeName;
    }
    
    /// <summary>
    /// ShowWindow command codes; ShowMaximized and Maximize share the value 3.
    /// </summary>
    private enum WindowShowStyle : uint {
      Hide = 0,
      ShowNormal = 1,
      ShowMinimized = 2,
      ShowMaximized = 3,
      Maximize = 3,
      ShowNormalNoActivate = 4,
      Show = 5,
      Minimize = 6,
      ShowMinNoActivate = 7,
      ShowNoActivate = 8,
      Restore = 9,
      ShowDefault = 10,
      ForceMinimized = 11,
    }
    
    private SHFILEINFO shinfo = new SHFILEINFO();
    
    [DllImport("user32.dll")]
    private static extern bool ShowWindow(IntPtr hWnd, WindowShowStyle nCmdShow);
    
    [DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
    public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpWindowText, int nMaxCount);
    
    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool DestroyIcon(IntPtr hIcon);
    
    [DllImport("shell32.dll")]
    public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
    
    public static void HideWindow(IntPtr handle) {
      ShowWindow(handle, WindowShowStyle.Hide);
    }
    
    public static void MinimizeWindow(IntPtr handle) {
      ShowWindow(handle, WindowShowStyle.Minimize);
    }
    
    /// <summary>
    /// Shows the window, then asks for it to become the foreground window. Windows may refuse that
    /// request, and the result is ignored.
    /// </summary>
    public static void ShowWindow(IntPtr handle) {
      ShowWindow(handle, WindowShowStyle.Show);
      SetForegroundWindowNative(handle);
    }
    
    public Icon GetApplicationIcon(string file) {
      Icon retVal = null;
      try {
        // SHGFI_ICON | SHGFI_SMALLICON asks for a small icon handle in shinfo.hIcon. The icon
        // returned is a copy, so that handle is destroyed. If Icon.FromHandle throws, the method
        // returns null instead.
        this.hImgSmall = SHGetFileInfo(file, 0, ref this.shinfo, ((uint)(Marshal.SizeOf(this.shinfo))), (SHGFI_ICON | SHGFI_SMALLICON));
        retVal = (Icon)System.Drawing.Icon.FromHandle(this.shinfo.hIcon).Clone();
        DestroyIcon(this.shinfo.hIcon);
      } catch {
        retVal = null;
      }
      return retVal;
    }
    
    /// <summary>
    /// Passing IntPtr.Zero as the module selects the process's executable. If any step fails, the
    /// buffer stays empty and an empty string is returned; the failure itself is not reported.
    /// Paths longer than the 1024-character buffer come back cut short.
    /// </summary>
    public string GetWindowFilePathFromHandle(IntPtr hwnd) {
      uint processId = 0;
      GetWindowThreadProcessId(hwnd, out processId);
      IntPtr hProcess = OpenProcess((ProcessAccessFlags.VMRead | ProcessAccessFlags.QueryInformation), false, processId);
      StringBuilder buffer = new StringBuilder(1024);
      GetModuleFileNameEx(hProcess, IntPtr.Zero, buffer, 1024);
      CloseHandle(hProcess);
      return buffer.ToString();
    }
    
    public string GetProcessFile(int processId) {
      // The unchecked cast keeps the bit pattern instead of throwing, so -1 becomes 4294967295.
      uint newProcessId = unchecked((uint)processId);
      IntPtr hProcess = OpenProcess((ProcessInfoHelper.ProcessAccessFlags.VMRead | ProcessInfoHelper.ProcessAccessFlags.QueryInformation), false, newProcessId);
      StringBuilder buffer = new StringBuilder(1024);
      GetModuleFileNameEx(hProcess, IntPtr.Zero, buffer, 1024);
      CloseHandle(hProcess);
      return buffer.ToString();
    }
    
    /// <summary>
    /// The result can be null, because GetApplicationIcon returns null when the icon cannot be
    /// built.
    /// </summary>
    public Icon GetWindowIconFromHandle(IntPtr hwnd) {
      return this.GetApplicationIcon(this.GetWindowFilePathFromHandle(hwnd));
    }
  }
}
