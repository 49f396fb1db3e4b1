/*
 * Imports a COM callback interface through which the other side reports a successful login, state
 * changes, upload progress and a successful upload. TypeIdentifier makes it an embedded interop
 * type that is matched to other copies by its Guid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SWDSInternalLib
{
    /// <summary>
    /// The interface is IUnknown-only, so calls bind to vtable slots in declaration order, and
    /// reordering the methods would send calls to the wrong slot.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    [Guid("B400E17A-A372-42D0-AC90-CA1241635A2B")]
    [TypeIdentifier]
    public interface IHomeByMeCallbackHandler
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void LoginSuccessfulNotify();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ChangeStateNotify([MarshalAs(UnmanagedType.I4)] int State);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UploadProgressNotify([MarshalAs(UnmanagedType.I4)] int UploadState);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UploadSuccessfulNotify();
    }
}
