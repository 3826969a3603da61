/*
 * Wraps raw native handles in two sealed SafeHandle types so the runtime closes them through
 * ProcessInfoHelper.CloseHandle when they are disposed or finalized. Apart from their names the
 * two types are identical, so interop signatures can tell process handles from general object
 * handles. Each type has a private parameterless constructor for P/Invoke return marshaling and an
 * internal constructor for adopting a handle that is already open.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security.Principal;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;
using System.Security;

namespace EmptyFolderCleaner
{
    /// <summary>
    /// Owns a handle that is closed through ProcessInfoHelper.CloseHandle; zero and -1 count as
    /// invalid, so ReleaseHandle never runs for them.
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
    sealed class SafeObjectHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private SafeObjectHandle()
            : base(true)
        {
        }

        /// <summary>
        /// With ownsHandle false the wrapper never calls ReleaseHandle, so the caller stays
        /// responsible for closing preexistingHandle.
        /// </summary>
        internal SafeObjectHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(ownsHandle)
        {
            base.SetHandle(preexistingHandle);
        }
        protected override bool ReleaseHandle()
        {
            return ProcessInfoHelper.CloseHandle(handle);
        }
    }

    [SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
    sealed class SafeProcessHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        private SafeProcessHandle()
            : base(true)
        {
        }

        internal SafeProcessHandle(IntPtr preexistingHandle, bool ownsHandle)
            : base(ownsHandle)
        {
            base.SetHandle(preexistingHandle);
        }
        protected override bool ReleaseHandle()
        {
            return ProcessInfoHelper.CloseHandle(handle);
        }
    }
}
