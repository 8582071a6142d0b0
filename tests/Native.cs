using System;

/// <summary>
/// Native blocks and slots from the memory stand-in, as the host would hand them over.
/// </summary>
internal static unsafe class Native
{
    public static T* Block<T>() where T : unmanaged => (T*)Module1.@new((ulong)sizeof(T));

    public static T Slot<T>(void* p) where T : unmanaged
    {
        T slot = default;
        *(void**)&slot = p;
        return slot;
    }

    public static long Read<T>(T slot) where T : unmanaged => *(long*)&slot;

    /// <summary>
    /// True when the block was already freed; a live block is freed here.
    /// </summary>
    public static bool IsFreed(void* p)
    {
        try
        {
            Module1.delete(p);
            return false;
        }
        catch (InvalidOperationException)
        {
            return true;
        }
    }
}
