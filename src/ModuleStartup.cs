using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Start-up state: the GC handle of the lock object (null when there is none) and the lock depth.
    /// </summary>
    internal unsafe static void* LockObjectHandle;

    internal static int LockDepth;

    /// <summary>
    /// The exit lists that _initatexit_m and _initatexit_app_domain make: begin, one past the last
    /// entry, and the number of entries the storage holds.
    /// </summary>
    internal unsafe static delegate*<void>* __onexitbegin;

    internal unsafe static delegate*<void>* __onexitend;

    internal static ulong __exit_list_size;

    internal unsafe static delegate*<void>* __onexitbegin_app_domain;

    internal unsafe static delegate*<void>* __onexitend_app_domain;

    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Stores the lock object as a GC handle in LockObjectHandle.
    /// </summary>
    internal unsafe static void SetLockObject(object value)
    {
        LockObjectHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// The lock object, or null when none is stored.
    /// </summary>
    internal unsafe static object GetLockObject()
    {
        return LockObjectHandle == null ? null : GCHandle.FromIntPtr((nint)LockObjectHandle).Target;
    }

    /// <summary>
    /// Frees the lock object's handle and clears the head.
    /// </summary>
    internal unsafe static void FreeLockObject()
    {
        if (LockObjectHandle != null)
        {
            GCHandle.FromIntPtr((nint)LockObjectHandle).Free();
            LockObjectHandle = null;
        }
    }
}
