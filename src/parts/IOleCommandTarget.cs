/*
 * Declares the COM command-target interface so that managed code can query and run commands on a
 * COM object through IUnknown.
 */
namespace MapUpdater.parts
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport]
    [Guid("B722BCCB-4E68-101B-A2BC-00AA00404770")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IOleCommandTarget
    {
        /// <summary>
        /// PreserveSig returns the HRESULT as an int instead of turning failures into exceptions,
        /// and Exec does the same.
        /// </summary>
        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int QueryStatus([In][MarshalAs(UnmanagedType.LPStruct)] Guid pguidCmdGroup, int cCmds, IntPtr prgCmds, IntPtr pCmdText);

        [PreserveSig]
        [return: MarshalAs(UnmanagedType.I4)]
        int Exec([In][MarshalAs(UnmanagedType.LPStruct)] Guid pguidCmdGroup, int nCmdID, int nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut);
    }
}
