namespace SWDSInternalLib
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The host's access token: ISldWorksDSInternal.GetToken hands it out for a product key and its
    /// scopes, and every other member takes it back as its first argument. The add-in only passes
    /// it on, so it declares no members.
    /// </summary>
    [ComImport()]
    [Guid("8BAFDBE6-3EAA-4C8B-92FD-1510F92DDB1F")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface Token
    {
    }
}
