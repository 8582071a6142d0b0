/*
 * Tests the runtime support in Module1: the at-exit lists, the depth-counted lock, HRESULT
 * conversion and throwing, critical blocks, raw and capacity-based allocation with its size
 * limits, alignment and selection helpers, BSTR and VARIANT copies, and resolving a method token
 * to a function pointer. StartupTests holds the tests that touch module-wide start-up state and
 * resets that state in its constructor. RuntimeTests covers the rest, each test working on values
 * of its own.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Start-up state is per module, so its tests stay in this one class and run one at a time.
/// </summary>
public unsafe class StartupTests
{
    public StartupTests()
    {
        // xUnit builds a new instance for every test, so this runs before each one and starts it
        // with no lock object and a depth of zero.
        Module1.FreeLockObject();
        Module1.LockDepth = 0;
    }

    [Fact]
    public void InitAtExitMakesTheListAndRegisterAtExitAddsOneEntry()
    {
        // Initialising makes an empty list with room for 32 entries and returns 1.
        Assert.Equal(1, Module1._initatexit_m());
        Assert.Equal(32UL, Module1.__exit_list_size);
        Assert.True(Module1.__onexitbegin == Module1.__onexitend);

        // One registration adds exactly one entry, AtExitHandler.
        Module1.RegisterAtExit();
        Assert.Equal(1, Module1.__onexitend - Module1.__onexitbegin);
        Assert.True(*Module1.__onexitbegin == (delegate*<void>)&Module1.AtExitHandler);
        // Forty more registrations stop at 32 entries, because a full list does not grow.
        for (int i = 0; i < 40; i++)
            Module1.RegisterAtExit();
        Assert.Equal(32, Module1.__onexitend - Module1.__onexitbegin);
        // The app-domain list starts the same way, with room for 32 entries.
        Assert.Equal(1, Module1._initatexit_app_domain());
        Assert.Equal(32UL, Module1.__exit_list_size_app_domain);
    }

    [Fact]
    public void LockDepthKeepsTheLockObjectUntilTheLastExit()
    {
        // Before any lock object exists, TryEnterLock fails.
        Assert.False(Module1.TryEnterLock());
        // The first EnterLockDepth creates the lock object; TryAcquireLockDepth reuses it and
        // raises the depth to 2.
        Module1.EnterLockDepth();
        object first = Module1.GetLockObject();
        Assert.NotNull(first);
        Assert.True(Module1.TryAcquireLockDepth());
        Assert.Same(first, Module1.GetLockObject());
        Assert.Equal(2, Module1.LockDepth);

        Assert.True(Module1.TryEnterLock());
        Assert.True(Module1.TryExitLock());
        // The object outlives the first release at depth 1 and goes only with the last exit, after
        // which TryExitLock fails again.
        Module1.ReleaseLockDepth();
        Assert.True(Module1.HasLockObject());
        Module1.ExitLockDepth();
        Assert.False(Module1.HasLockObject());
        Assert.False(Module1.TryExitLock());
    }
}

public unsafe class RuntimeTests
{
    [Fact]
    public void Win32ErrorsBecomeHResults()
    {
        // The Win32 code keeps its low 16 bits under 0x8007, so 5 gives 0x80070005 and 0x1FFFF
        // keeps only 0xFFFF. Zero stays zero, and a value whose top bit is already set comes back
        // unchanged.
        Assert.Equal(unchecked((int)0x80070005), Module1.HRESULT_FROM_WIN32(5));
        Assert.Equal(unchecked((int)0x8007FFFF), Module1.HRESULT_FROM_WIN32(0x1FFFF));
        Assert.Equal(0, Module1.HRESULT_FROM_WIN32(0));
        Assert.Equal(unchecked((int)0x80004005), Module1.HRESULT_FROM_WIN32(0x80004005));
    }

    [Fact]
    public void ThrowHResultPicksTheMemoryOrTheOleException()
    {
        // Only 0x8007000E becomes OutOfMemoryException. Any other value, zero included, becomes a
        // COMException carrying that value as its HResult.
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowHResult(unchecked((int)0x8007000E)));
        Assert.Equal(unchecked((int)0x80004005), Assert.Throws<COMException>(() => Module1.ThrowHResult(unchecked((int)0x80004005))).HResult);
        Assert.Equal(0, Assert.Throws<COMException>(() => Module1.ThrowHResult(0)).HResult);
    }

    [Fact]
    public void CriticalBlocksExcludeOtherThreadsUntilLeft()
    {
        var section = Native.Block<ATL.CComCriticalSection>();
        // Initialising returns 0, and the section must be set up before any block enters it.
        Assert.Equal(0, Module1.InitCriticalSection(section));
        var block = default(DiscardedObjectsHospice.CriticalBlock);
        Module1.EnterCriticalBlock(&block, (_RTL_CRITICAL_SECTION*)section);

        var entered = new ManualResetEventSlim();
        var other = Task.Run(() =>
        {
            var otherBlock = default(DiscardedObjectsHospice.CriticalBlock);
            Module1.EnterCriticalBlock(&otherBlock, (_RTL_CRITICAL_SECTION*)section);
            entered.Set();
            Module1.LeaveCriticalBlock(&otherBlock);
        });
        // While this thread holds the block the other thread must wait, so the 200 ms wait times
        // out. Leaving the block lets it enter within 5 s.
        Assert.False(entered.Wait(200));
        Module1.LeaveCriticalBlock(&block);
        Assert.True(entered.Wait(5000));
        other.Wait();
        // The section is terminated only after the other task has finished, and then its block is
        // deleted.
        Assert.Equal(0, Module1.TermCriticalSection(section));
        Module1.delete(section);
    }

    [Fact]
    public void AllocateBlockPicksNullSmallOrAlignedBigBlocks()
    {
        // Zero bytes give null, 16 bytes a small block, and 4096 bytes a block aligned to 32. Each
        // block is freed with the same size it was allocated with.
        Assert.True(Module1.AllocateBlock(0) == null);
        void* small = Module1.AllocateBlock(16);
        Module1.DeallocateBlock(small, 16);
        void* big = Module1.AllocateBlock(4096);
        Assert.Equal(0, (long)big % 32);
        Module1.DeallocateBlock(big, 4096);
        Assert.True(Native.IsFreed(small) && Native.IsFreed(big));
    }

    [Fact]
    public void CapacityAllocationsAddOneAndRestoreTheCapacity()
    {
        ulong capacity = 15;
        // A capacity of 15 allocates 16 elements, so writing wide[15] stays inside the block, and
        // the capacity reads 15 again afterwards.
        char* wide = Module1.AllocateForCapacity((std.WideCharAllocator*)null, &capacity);
        Assert.Equal(15UL, capacity);
        wide[15] = 'x';
        Module1.DeallocateForCapacity((std.WideCharAllocator*)null, wide, capacity);
        Assert.True(Native.IsFreed(wide));

        sbyte* narrow = Module1.AllocateForCapacity((std.CharAllocator*)null, &capacity);
        Assert.Equal(15UL, capacity);
        Module1.DeallocateForCapacity((std.CharAllocator*)null, narrow, capacity);
        Assert.True(Native.IsFreed(narrow));

        // 2047 wide characters plus one make 2048, which is 4096 bytes, the same size that gave a
        // 32-aligned block above.
        capacity = 2047;
        char* big = Module1.AllocateForCapacity((std.WideCharAllocator*)null, &capacity);
        Assert.Equal(0, (long)big % 32);
        Module1.DeallocateForCapacity((std.WideCharAllocator*)null, big, capacity);
    }

    [Fact]
    public void WideCountsPastTheLimitThrow()
    {
        // The count sits in a block because AllocateCount takes it by pointer. At 2^63 wide
        // characters the byte count no longer fits in 64 bits, so all three calls throw
        // OutOfMemoryException, while 10 gives 20 bytes.
        ulong* tooMany = Native.Block<ulong>();
        *tooMany = 0x8000000000000000UL;
        Assert.Throws<OutOfMemoryException>(() => Module1.Allocate((std.WideCharAllocator*)null, *tooMany));
        Assert.Throws<OutOfMemoryException>(() => Module1.AllocateCount((std.WideCharAllocator*)null, tooMany));
        Assert.Throws<OutOfMemoryException>(() => Module1.GetWideByteCount(*tooMany));
        Module1.delete(tooMany);
        Assert.Equal(20UL, Module1.GetWideByteCount(10));
        // Narrow strings may hold long.MaxValue characters and wide ones one fewer. The narrow
        // allocator reports ulong.MaxValue and the wide one half of that, long.MaxValue.
        Assert.Equal(long.MaxValue, (long)Module1.MaxSize((std.NarrowString*)null));
        Assert.Equal(long.MaxValue - 1, (long)Module1.MaxSize((std.WideString*)null));
        Assert.Equal(ulong.MaxValue, Module1.AllocatorMaxSize((std.CharAllocator*)null));
        Assert.Equal((ulong)long.MaxValue, Module1.AllocatorMaxSize((std.WideCharAllocator*)null));
    }

    [Fact]
    public void AlignUpAndSelectionRules()
    {
        // 13 rounds up to 16, and 16, already a multiple of 8, stays as it is.
        Assert.Equal(16, Module1.AlignUp(13, 8));
        Assert.Equal(16, Module1.AlignUp(16, 8));
        ulong left = 4, right = 4, bigger = 9;
        // On a tie both SelectMax and SelectMin return the first pointer, so callers get &left
        // back.
        Assert.True(Module1.SelectMax(&left, &right) == &left);
        Assert.True(Module1.SelectMin(&left, &right) == &left);
        Assert.True(Module1.SelectMax(&left, &bigger) == &bigger);
        Assert.True(Module1.SelectMin(&bigger, &left) == &left);
    }

    [Fact]
    public void BstrCopiesKeepTheByteLength()
    {
        var empty = default(ATL.CComBSTR);
        // A default BSTR copies to null and counts as empty.
        Assert.True(Module1.CopyBstr(&empty) == null);
        Assert.True(Module1.IsBstrEmpty(&empty));

        // The five bytes include two zero bytes and have an odd length, so the copy must follow
        // the byte length rather than stop at a zero. It lands at a new address with all five
        // bytes equal.
        byte* bytes = stackalloc byte[] { 65, 0, 0, 66, 67 };
        var bstr = Native.Slot<ATL.CComBSTR>(Module1.SysAllocStringByteLen((sbyte*)bytes, 5));
        Assert.False(Module1.IsBstrEmpty(&bstr));
        char* copy = Module1.CopyBstr(&bstr);
        Assert.True(copy != (char*)Native.Read(bstr));
        Assert.Equal(5U, Module1.SysStringByteLen((ulong)copy));
        Assert.True(new ReadOnlySpan<byte>(copy, 5).SequenceEqual(new ReadOnlySpan<byte>(bytes, 5)));
    }

    [Fact]
    public void CopyVariantCopiesAllTwentyFourBytes()
    {
        var source = default(tagVARIANT);
        // Every byte gets a distinct non-zero value, so any byte CopyVariant skipped would differ
        // from the source.
        for (int i = 0; i < 24; i++)
            ((byte*)&source)[i] = (byte)(i + 1);
        var target = default(ATL.CComVariant);
        Assert.Equal(0, Module1.CopyVariant(&target, &source));
        Assert.True(new ReadOnlySpan<byte>(&target, 24).SequenceEqual(new ReadOnlySpan<byte>(&source, 24)));
    }

    [Fact]
    public void MethodTokensResolveToTheirFunctionPointers()
    {
        var method = typeof(Module1).GetMethod(nameof(Module1.AlignUp), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
        // The module handle is the one reflection reports for the module that contains Module1.
        Assert.Equal(method.Module.ModuleHandle, Module1.GetThisModuleHandle());
        // The metadata token is passed in as the pointer value, and resolving it must give the
        // same address as GetFunctionPointer for that method.
        var pointer = Module1.ResolveMethodPointer((delegate*<void*>)method.MetadataToken);
        Assert.Equal(method.MethodHandle.GetFunctionPointer(), (nint)pointer);
    }
}
