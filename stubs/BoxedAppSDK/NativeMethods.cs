// Stand-in for BoxedAppSDK (native Windows virtual-file SDK, not served here): NativeMethods with the calls 003 makes; it creates no virtual file.
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace BoxedAppSDK;

/// <summary>
/// The entry points 003 uses. The real SDK hooks file APIs inside the process so that a
/// "virtual file" backed by an <see cref="IStream"/> can be opened by path. Nothing of that can
/// work here: <see cref="BoxedAppSDK_SetContext"/> and <see cref="BoxedAppSDK_Init"/> do nothing,
/// and <see cref="BoxedAppSDK_CreateVirtualFileBasedOnIStream"/> creates no file and returns
/// INVALID_HANDLE_VALUE (-1), the value a failed CreateFile returns. A SafeFileHandle built on it
/// is invalid and closes nothing, so the callers' <c>new SafeFileHandle(..., true)</c> is safe;
/// opening the virtual path afterwards fails as a missing file.
/// </summary>
public static class NativeMethods
{
    /// <summary>Win32 INVALID_HANDLE_VALUE.</summary>
    private static readonly IntPtr InvalidHandleValue = new(-1);

    private const int ErrorNotSupported = 50;

    /// <summary>Desired access, as for CreateFile (only the value 003 uses).</summary>
    [Flags]
    public enum EFileAccess : uint
    {
        GenericWrite = 0x40000000,
    }

    /// <summary>Share mode, as for CreateFile (only the value 003 uses).</summary>
    [Flags]
    public enum EFileShare : uint
    {
        Read = 0x1,
    }

    /// <summary>Creation disposition, as for CreateFile (only the value 003 uses).</summary>
    public enum ECreationDisposition : uint
    {
        New = 1,
    }

    /// <summary>File attributes, as for CreateFile (only the value 003 uses).</summary>
    [Flags]
    public enum EFileAttributes : uint
    {
        Normal = 0x80,
    }

    /// <summary>Would set the SDK's licence context. Does nothing here.</summary>
    public static void BoxedAppSDK_SetContext(string context)
    {
    }

    /// <summary>Would start the SDK's file-API hooks. Does nothing here.</summary>
    public static void BoxedAppSDK_Init()
    {
    }

    /// <summary>
    /// Would register a virtual file at <paramref name="fileName"/> whose bytes come from
    /// <paramref name="stream"/>. Creates nothing; returns INVALID_HANDLE_VALUE and
    /// sets the last P/Invoke error to ERROR_NOT_SUPPORTED (50).
    /// </summary>
    public static IntPtr BoxedAppSDK_CreateVirtualFileBasedOnIStream(
        string fileName,
        EFileAccess desiredAccess,
        EFileShare shareMode,
        IntPtr securityAttributes,
        ECreationDisposition creationDisposition,
        EFileAttributes flagsAndAttributes,
        IntPtr templateFile,
        IStream stream)
    {
        Marshal.SetLastPInvokeError(ErrorNotSupported);
        return InvalidHandleValue;
    }
}
