// Stand-in for the host's native side: the functions that the CAD host, the C and C++ runtimes,
// ATL/MFC and Windows supply to the interop layer, done in managed code so the layer can run
// without them. Native objects here are plain blocks from the memory functions below; they own
// nothing, so the host's destructors have nothing to free.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    private static readonly HashSet<nint> s_liveBlocks = new HashSet<nint>();

    private static readonly ConcurrentDictionary<nint, object> s_criticalSections = new ConcurrentDictionary<nint, object>();

    private unsafe static ATL.IAtlStringMgr* s_stringManager;

    // Memory: every block is tracked until it is freed, so freeing a block twice, or one that was
    // never handed out, fails as the runtime's checked heap would.
    private unsafe static void* TrackBlock(void* p)
    {
        lock (s_liveBlocks)
            s_liveBlocks.Add((nint)p);
        return p;
    }

    private unsafe static void UntrackBlock(void* p)
    {
        lock (s_liveBlocks)
        {
            if (!s_liveBlocks.Remove((nint)p))
                throw new InvalidOperationException("The block was not allocated or is already freed.");
        }
    }

    internal unsafe static void* @new(ulong size) => TrackBlock(NativeMemory.AllocZeroed((nuint)Math.Max(size, 1UL)));

    internal unsafe static void delete(void* p)
    {
        if (p == null)
            return;
        UntrackBlock(p);
        NativeMemory.Free(p);
    }

    internal unsafe static void delete(void* p, ulong size) => delete(p);

    internal unsafe static void* AllocateBigBlock(ulong size) => TrackBlock(NativeMemory.AlignedAlloc((nuint)size, 32));

    internal unsafe static void DeallocateBlock(void* p, ulong size)
    {
        if (size < 4096UL)
        {
            delete(p, size);
            return;
        }
        UntrackBlock(p);
        NativeMemory.AlignedFree(p);
    }

    internal static void ThrowBadArrayNewLength() => throw new OutOfMemoryException("The array length is too large.");

    internal unsafe static void FreeRenderingAsset(RenderingAsset* p) => delete(p);

    internal unsafe static void FreeDoubleParameterValue(DoubleParameterValue* p) => delete(p);

    internal unsafe static void FreeSpecialParameterValue(SpecialParameterValue* p) => delete(p);

    internal unsafe static void FreeTransform(long p) => delete((void*)p);

    // The host's destructors and initialisers.
    internal unsafe static void DestructArv(ArvHandle* p) { }

    internal unsafe static void DestructAsy(AsyHandle* p) { }

    internal unsafe static void DestructCameraInfo(CameraInfo* p) { }

    internal unsafe static void DestructDoubleParameterValue(DoubleParameterValue* p) { }

    internal unsafe static void DestructFailureMessage(FailureMessage* p) { }

    internal unsafe static void DestructFormattedText(FormattedText* p) { }

    internal unsafe static void DestructGSymbolGRepId(GSymbolGRepId* p) { }

    internal unsafe static void DestructNurbsSurfaceData(NurbsSurfaceData* p) { }

    internal unsafe static void DestructRenderingAsset(RenderingAsset* p) { }

    internal unsafe static void DestructSpecialParameterValue(SpecialParameterValue* p) { }

    internal unsafe static void DestructApplicationException(ApplicationException* p) { }

    internal unsafe static void DestructPolylineSegments(PolylineSegments* p) { }

    internal unsafe static void DestructLineProperties(LineProperties* p) { }

    internal unsafe static void DestructLineSegment(LineSegment* p) { }

    internal unsafe static void DestructCustomExporter(CustomExporter* p) { }

    internal unsafe static void DestructHolder(ATL.pf* p) { }

    internal unsafe static void __ExceptionPtrDestroy(std.exception_ptr* p) { }

    internal unsafe static void InitializeResourceId(ResourceId* p) => *p = default;

    internal unsafe static void AssignMovableHandle(MovableHandle* h, MovableHandle* other) => *(long*)h = *(long*)other;

    // Strings: an AString's first 8 bytes point to its NUL-terminated UTF-16 buffer.
    internal unsafe static void ConstructCString(ATL.CString* self, string text)
    {
        char* buffer = (char*)@new((ulong)(text.Length + 1) * 2UL);
        text.AsSpan().CopyTo(new Span<char>(buffer, text.Length));
        *(long*)self = (long)buffer;
    }

    internal unsafe static char* GetAStringChars(AString* self) => (char*)*(long*)self;

    internal unsafe static void FormatAString(AString* self, char* format, ushort* arg1, ushort* arg2, ushort* arg3, ushort* arg4)
    {
        string[] args = { new string((char*)arg1), new string((char*)arg2), new string((char*)arg3), new string((char*)arg4) };
        string[] parts = new string(format).Split("%s");
        System.Text.StringBuilder text = new System.Text.StringBuilder(parts[0]);
        for (int i = 1; i < parts.Length; i++)
            text.Append(args[i - 1]).Append(parts[i]);
        ConstructCString((ATL.CString*)self, text.ToString());
    }

    internal unsafe static ATL.IAtlStringMgr* AfxGetStringManager()
    {
        InitStringManager();
        return s_stringManager;
    }

    internal unsafe static void InitStringManager()
    {
        if (s_stringManager == null)
            s_stringManager = (ATL.IAtlStringMgr*)@new((ulong)sizeof(ATL.IAtlStringMgr));
    }

    // Windows.
    internal static uint GetLastError() => (uint)Marshal.GetLastPInvokeError();

    internal unsafe static int InitializeCriticalSectionEx(_RTL_CRITICAL_SECTION* cs, uint spinCount, uint flags)
    {
        s_criticalSections[(nint)cs] = new object();
        return 1;
    }

    internal unsafe static void EnterCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Enter(s_criticalSections[(nint)cs]);

    internal unsafe static void LeaveCriticalSection(_RTL_CRITICAL_SECTION* cs) => Monitor.Exit(s_criticalSections[(nint)cs]);

    internal unsafe static void DeleteCriticalSection(_RTL_CRITICAL_SECTION* cs) => s_criticalSections.TryRemove((nint)cs, out _);

    // Pointer encoding is a round trip; this stand-in keeps the pointer as it is.
    internal unsafe static void* EncodePointer(void* p) => p;

    // A BSTR is preceded by its byte length and followed by a wide NUL.
    internal unsafe static char* SysAllocStringByteLen(sbyte* source, uint length)
    {
        byte* block = (byte*)@new(4UL + length + 2UL);
        *(uint*)block = length;
        if (source != null)
            Buffer.MemoryCopy(source, block + 4, length, length);
        return (char*)(block + 4);
    }

    internal unsafe static uint SysStringByteLen(ulong bstr) => bstr == 0UL ? 0U : *(uint*)(bstr - 4UL);

    internal unsafe static int VariantCopy(tagVARIANT* destination, tagVARIANT* source)
    {
        *destination = *source;
        return 0;
    }

    // MFC and the runtime.
    internal static void AfxThrowMemoryException() => throw new OutOfMemoryException();

    internal static void AfxThrowOleException(int hr) => throw new COMException(null, hr);

    // A full list refuses the entry, as atexit does when it cannot register one.
    internal unsafe static int _atexit_m(delegate*<void> function)
    {
        if ((ulong)(__onexitend - __onexitbegin) >= __exit_list_size)
            return -1;
        *__onexitend = function;
        __onexitend++;
        return 0;
    }

    internal static void AtExitHandler() { }

    internal unsafe static int AtomicAdd(std.rq* value, int addend, std.memory_order order) => Interlocked.Add(ref *(int*)value, addend);
}
