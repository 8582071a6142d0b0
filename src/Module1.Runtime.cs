/*
 * Supplies the low-level helpers that managed code uses on native memory: raw block allocation and
 * release, ATL- and standard-library-style string, handle, BSTR, VARIANT and critical-section
 * operations, exception teardown and error codes, and converters between native pointers and
 * managed proxy objects. Many helpers treat the first 8 bytes behind a pointer as one pointer,
 * handle or integer field and read or write it directly. The string allocators obtain memory
 * through AllocateBlock, which picks AllocateBigBlock or @new by size. Their release helpers
 * compute the byte size the same way, so a block must be freed with the count it was allocated
 * with. Ownership moves by copying a pointer and then zeroing its source, as in the handle,
 * unique-pointer and camera-info helpers.
 */
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The first pointer-sized field is zeroed before ConstructCString runs, so ConstructCString
    /// sees a cleared field rather than leftover memory.
    /// </summary>
    internal unsafe static AString* ConstructAString(AString* self, string pString)
    {
        *(long*)self = 0;
        ConstructCString((ATL.CString*)self, pString);
        return self;
    }

    /// <summary>
    /// Returns whatever AfxGetStringManager returns, with no caching here, so each call asks MFC
    /// again.
    /// </summary>
    internal unsafe static ATL.IAtlStringMgr* GetStringManager()
    {
        return AfxGetStringManager();
    }

    internal unsafe static void DeleteMemory(void* p)
    {
        delete(p);
    }

    internal unsafe static void* AllocateMemory(ulong nSize)
    {
        return @new(nSize);
    }

    /// <summary>
    /// Placement form: the size is ignored and the caller-supplied address comes back unchanged, so
    /// no memory is allocated here.
    /// </summary>
    internal unsafe static void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    internal unsafe static void* @new(ulong size, void* _Where, i.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Values whose signed form is 0 or negative pass through unchanged, so 0 stays 0 and an
    /// existing HRESULT is not re-wrapped. For a positive code only the low 16 bits are kept and
    /// OR-ed with 2147942400. Example: x = 5 gives 2147942405, which reads as -2147024891 when cast
    /// to int.
    /// </summary>
    internal static int HRESULT_FROM_WIN32(uint x)
    {
        uint result;
        if ((int)x <= 0)
        {
            result = x;
        }
        else
        {
            result = ((x & 65535) | 2147942400);
        }
        return (int)result;
    }

    /// <summary>
    /// -2147024882 is what HRESULT_FROM_WIN32 produces for 14 ((14 &amp; 65535) | 2147942400 =
    /// 2147942414, read as int). Only that hr goes to AfxThrowMemoryException; every other value
    /// goes to AfxThrowOleException.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        if (hr == -2147024882)
        {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool AlwaysFalse()
    {
        return false;
    }

    /// <summary>
    /// Does nothing; the critical section is set up only by InitCriticalSection, which must run
    /// before the section is entered.
    /// </summary>
    internal unsafe static void ConstructCriticalSection(ATL.CComCriticalSection* self)
    {
    }

    /// <summary>
    /// Returns 0 when InitializeCriticalSectionEx succeeds. On failure, the last Win32 error is
    /// mapped exactly as in HRESULT_FROM_WIN32.
    /// </summary>
    internal unsafe static int InitCriticalSection(ATL.CComCriticalSection* self)
    {
        uint error;
        int hr = 0;
        // Spin count and flags are both passed as 0. A zero return from
        // InitializeCriticalSectionEx means failure, and only then is GetLastError read.
        if (InitializeCriticalSectionEx((_RTL_CRITICAL_SECTION*)self, 0, 0) == 0)
        {
            error = GetLastError();
            uint code;
            if ((int)error <= 0)
            {
                code = error;
            }
            else
            {
                code = ((error & 65535) | 2147942400);
            }
            hr = (int)code;
        }
        return hr;
    }

    /// <summary>
    /// Releases the section's OS resources through DeleteCriticalSection and returns 0 whatever
    /// happens. The section must not be used again until InitCriticalSection runs on it.
    /// </summary>
    internal unsafe static int TermCriticalSection(ATL.CComCriticalSection* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
        return 0;
    }

    /// <summary>
    /// The first field is the BSTR pointer. A null pointer returns null instead of allocating.
    /// Otherwise SysAllocStringByteLen copies exactly SysStringByteLen bytes, so embedded nulls and
    /// odd byte lengths are kept. The caller owns the new BSTR.
    /// </summary>
    internal unsafe static char* CopyBstr(ATL.CComBSTR* self)
    {
        ulong bstr = (ulong)(*(long*)self);
        if (bstr == 0UL)
        {
            return null;
        }
        if (bstr != 0UL)
        {
            uint byteLength = SysStringByteLen(bstr);
            return SysAllocStringByteLen((sbyte*)*(long*)self, byteLength);
        }
        return SysAllocStringByteLen(null, 0);
    }

    /// <summary>
    /// Tests only for a null pointer, so an allocated BSTR of length zero counts as not empty here.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsBstrEmpty(ATL.CComBSTR* self)
    {
        return *(long*)self == 0;
    }

    /// <summary>
    /// The CComVariant's storage is passed to VariantCopy as a plain VARIANT, and its HRESULT is
    /// returned unchanged.
    /// </summary>
    internal unsafe static int CopyVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
    {
        return VariantCopy((tagVARIANT*)self, pSrc);
    }

    /// <summary>
    /// The manager pointer goes into the first field of the nil string data, so code that reads
    /// that field finds the manager.
    /// </summary>
    internal unsafe static void InitNilStringData(ATL.CNilStringData* self, ATL.IAtlStringMgr* pMgr)
    {
        *(long*)self = (long)pMgr;
    }

    /// <summary>
    /// A file time span is one 64-bit value, and assignment copies it whole.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ATL.CFileTimeSpan* Assign(ATL.CFileTimeSpan* self, ATL.CFileTimeSpan* span)
    {
        *(long*)self = *(long*)span;
        return self;
    }

    internal static int _AfxInitManaged()
    {
        return 0;
    }

    /// <summary>
    /// Nothing is copied; the destination keeps its own state and is returned as is.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static CDumpContext* Assign(CDumpContext* self, CDumpContext* dcSrc)
    {
        return self;
    }

    /// <summary>
    /// The handle is read before the source is zeroed and written last. When target and source are
    /// the same object, the handle is read, the field is cleared, then the same handle is written
    /// back, so self-assignment keeps it. Afterwards only target holds the handle.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ATL.CHandle* Assign(ATL.CHandle* target, ATL.CHandle* source)
    {
        void* handle = (void*)(*(long*)source);
        *(long*)source = 0;
        *(long*)target = (long)handle;
        return target;
    }

    /// <summary>
    /// Overwrites the first field with the new handle. The value held before is not read.
    /// </summary>
    internal unsafe static void AttachHandle(ATL.CHandle* target, void* handle)
    {
        *(long*)target = (long)handle;
    }

    /// <summary>
    /// Hands the handle to the caller and leaves the object holding 0, so it no longer refers to
    /// that handle.
    /// </summary>
    internal unsafe static void* DetachHandle(ATL.CHandle* self)
    {
        long handle = *(long*)self;
        *(long*)self = 0;
        return (void*)handle;
    }

    internal unsafe static ATL.CAtlReleaseManagedClassFactories* ConstructReleaseManagedClassFactories(ATL.CAtlReleaseManagedClassFactories* self)
    {
        return self;
    }

    /// <summary>
    /// Passes the address of AtExitHandler to _atexit_m. Each call is a separate registration.
    /// </summary>
    internal unsafe static void RegisterAtExit()
    {
        _atexit_m(&AtExitHandler);
    }

    internal unsafe static ATL.IAtlStringMgr* GetStringMgrInterface(ATL.CAtlStringMgr* self)
    {
        return (ATL.IAtlStringMgr*)self;
    }

    /// <summary>
    /// Construction triggers InitStringManager. InitStringMgrStatic below runs the same call
    /// without an object.
    /// </summary>
    internal unsafe static ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* ConstructStringMgrStaticInitializer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        InitStringManager();
        return self;
    }

    internal unsafe static void* GetStringMgrStaticInitializerAddress(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        return self;
    }

    internal unsafe static void InitStringMgrStatic()
    {
        InitStringManager();
    }

    internal unsafe static void DestroyExceptionPtr(std.exception_ptr* self)
    {
        __ExceptionPtrDestroy(self);
    }

    /// <summary>
    /// An empty assignment: neither object is read or written.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.NativeCopyable* Assign(std.NativeCopyable* self, std.NativeCopyable* other)
    {
        return self;
    }

    internal unsafe static void* AllocateBytes(ulong _Bytes)
    {
        return @new(_Bytes);
    }

    internal unsafe static void ConstructContainerBase(std._Container_base0* self)
    {
    }

    internal unsafe static void SwapContainerBase(std._Container_base0* self, std._Container_base0* other)
    {
    }

    internal unsafe static void AllocContainerProxy(std._Container_base0* self, std._Fake_allocator* allocator)
    {
    }

    /// <summary>
    /// Copies only the first 8-byte field of the iterator base.
    /// </summary>
    internal unsafe static std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* self, std._Iterator_base12* _Right)
    {
        *(long*)self = *(long*)_Right;
        return self;
    }

    internal unsafe static std._Fake_proxy_ptr_impl* ConstructFakeProxyPtr(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
    {
        return self;
    }

    internal unsafe static void ReleaseFakeProxyPtr(std._Fake_proxy_ptr_impl* self)
    {
    }

    /// <summary>
    /// Accepts any order value and performs no check.
    /// </summary>
    internal static void _Check_memory_order(uint _Order)
    {
    }

    /// <summary>
    /// Copies the stop-state pointer, then passes it to AtomicAdd with a count of 1. A token with a
    /// null state is copied without that call.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.stop_token* Assign(std.stop_token* self, std.stop_token* _Other)
    {
        std._Stop_state* state;
        long stateValue = *(long*)_Other;
        *(long*)self = stateValue;
        state = (std._Stop_state*)stateValue;
        if (state != null)
        {
            AtomicAdd((std.rq*)state, 1, (std.memory_order)0);
        }
        return self;
    }

    /// <summary>
    /// Compares the pointed-to values but returns a pointer. On a tie _Left is returned, so for 5
    /// and 5 the caller gets _Left's address.
    /// </summary>
    internal unsafe static ulong* SelectMax(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Left >= *_Right)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// The count is not copied. Self's count is set to 0 and other is never read, so an assigned
    /// object starts with no references. The two overloads below for PrivateReferenceCount and
    /// ThreadSafeReferenceCount behave the same way.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ReferenceCount* Assign(ReferenceCount* self, ReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static PrivateReferenceCount* Assign(PrivateReferenceCount* self, PrivateReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// A new reference count starts at 0.
    /// </summary>
    internal unsafe static ReferenceCount* ConstructReferenceCount(ReferenceCount* self)
    {
        *(int*)self = 0;
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static ThreadSafeReferenceCount* Assign(ThreadSafeReferenceCount* self, ThreadSafeReferenceCount* other)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Starts the holder with a null proxy pointer in its first field.
    /// </summary>
    internal unsafe static ReferenceableClass.ProxyHolder* ConstructProxyHolder(ReferenceableClass.ProxyHolder* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Stores the referenceable object's address in the proxy's first field. The tag only selects
    /// this overload and is not read.
    /// </summary>
    internal unsafe static void InitProxyObject(ProxyObject* self, bx tag, ReferenceableClass* ptr)
    {
        *(long*)self = (long)ptr;
    }

    internal unsafe static void ConstructFieldLocation(FieldLocation* self)
    {
    }

    /// <summary>
    /// Returns a constant no matter what the location holds, as does FieldLocationAlwaysFalse
    /// below.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool FieldLocationAlwaysTrue(FieldLocation* self)
    {
        return true;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool FieldLocationAlwaysFalse(FieldLocation* self)
    {
        return false;
    }

    /// <summary>
    /// Each GetErrorCode overload ignores the exception object and returns a fixed code cast to
    /// Err. Each DestroyException overload views the object as an ApplicationException and hands it
    /// to DestructApplicationException.
    /// </summary>
    internal unsafe static Err GetErrorCode(RevitServerNativeException* self)
    {
        return (Err)1;
    }

    internal unsafe static void DestroyException(RevitServerNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerCommunicationNativeException* self)
    {
        return (Err)116;
    }

    internal unsafe static void DestroyException(RevitServerCommunicationNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(RevitServerInternalNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerLowDiskSpaceNativeException* self)
    {
        return (Err)141;
    }

    internal unsafe static void DestroyException(RevitServerLowDiskSpaceNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerUnauthorizedNativeException* self)
    {
        return (Err)136;
    }

    internal unsafe static void DestroyException(RevitServerUnauthorizedNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerUnauthenticatedUserNativeException* self)
    {
        return (Err)137;
    }

    internal unsafe static void DestroyException(RevitServerUnauthenticatedUserNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerCollaborationNotAvailableNativeException* self)
    {
        return (Err)145;
    }

    internal unsafe static void DestroyException(RevitServerCollaborationNotAvailableNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerModelAlreadyExistsNativeException* self)
    {
        return (Err)144;
    }

    internal unsafe static void DestroyException(RevitServerModelAlreadyExistsNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(RevitServerModelNameBreaksConventionNativeException* self)
    {
        return (Err)160;
    }

    internal unsafe static void DestroyException(RevitServerModelNameBreaksConventionNativeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Returns 1, the same code as RevitServerNativeException and ServerModelCorruptedException, so
    /// Err 1 alone does not tell these three apart.
    /// </summary>
    internal unsafe static Err GetErrorCode(CentralModelException* self)
    {
        return (Err)1;
    }

    internal unsafe static void DestroyException(CentralModelException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(ServerModelCorruptedException* self)
    {
        return (Err)1;
    }

    internal unsafe static void DestroyException(ServerModelCorruptedException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralFileCommunicationException* self)
    {
        return (Err)58;
    }

    internal unsafe static void DestroyException(CentralFileCommunicationException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelAccessDeniedException* self)
    {
        return (Err)119;
    }

    internal unsafe static void DestroyException(CentralModelAccessDeniedException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelContentionException* self)
    {
        return (Err)118;
    }

    /// <summary>
    /// These CentralModelIncompatible teardowns need no cast beyond the ApplicationException view
    /// used by the others.
    /// </summary>
    internal unsafe static void DestroyException(CentralModelIncompatibleRollbackException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelIncompatibleException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelIncompatibleRelinquishException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelVersionArchivedException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelVersionArchivedOnCheckoutElementsException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelVersionArchivedOnCheckoutWorksetsException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CheckoutElementsRequestTooLargeException* self)
    {
        return (Err)157;
    }

    internal unsafe static void DestroyException(CheckoutElementsRequestTooLargeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelIncompatibleSTCWithoutSaveException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelIncompatibleOverwrittenException* self)
    {
        return (Err)121;
    }

    internal unsafe static void DestroyException(CentralModelIncompatibleOverwrittenException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(CentralModelIncompatibleMergeException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelIsOldVersionException* self)
    {
        return (Err)122;
    }

    internal unsafe static void DestroyException(CentralModelIsOldVersionException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelMissingException* self)
    {
        return (Err)135;
    }

    internal unsafe static void DestroyException(CentralModelMissingException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static void DestroyException(OutdatedDirectlyOpenedCentralException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    internal unsafe static Err GetErrorCode(CentralModelHasNewVersionException* self)
    {
        return (Err)134;
    }

    internal unsafe static void DestroyException(CentralModelHasNewVersionException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    /// <summary>
    /// Returns 144, the same code as RevitServerModelAlreadyExistsNativeException.
    /// </summary>
    internal unsafe static Err GetErrorCode(CentralModelAlreadyExistsException* self)
    {
        return (Err)144;
    }

    internal unsafe static void DestroyException(CentralModelAlreadyExistsException* self)
    {
        DestructApplicationException((ApplicationException*)self);
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static nt* Assign(nt* self, nt* other)
    {
        return self;
    }

    /// <summary>
    /// Rounds n up to a multiple of nAlign and is correct only when nAlign is a power of two.
    /// Example: n = 13, nAlign = 8 gives (13 + 7) &amp; ~7 = 20 &amp; ~7 = 16. A value that is
    /// already aligned stays put: 16 stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return (n + (int)nAlign - 1) & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Reads the concept pointer, clears _Right, then stores it in self. After the move only self
    /// owns the concept, and _Right reads as empty.
    /// </summary>
    internal unsafe static std.pd* MoveFromUniquePtr(std.pd* self, std.nm* _Right)
    {
        OnDetachedField.OnDetachedFieldConcept* concept = (OnDetachedField.OnDetachedFieldConcept*)(*(long*)_Right);
        *(long*)_Right = 0;
        *(long*)self = (long)concept;
        return self;
    }

    /// <summary>
    /// The second argument is not read; the result is an empty holder.
    /// </summary>
    internal unsafe static std.nm* ConstructNull(std.nm* self, void* unused)
    {
        *(long*)self = 0;
        return self;
    }

    internal unsafe static void DestroyHolder(ATL.pf* self)
    {
        DestructHolder(self);
    }

    /// <summary>
    /// Fixed size and alignment: 16 bytes with 8-byte alignment, independent of the object's
    /// contents.
    /// </summary>
    internal unsafe static ulong SizeOf(ns* self)
    {
        return 16UL;
    }

    internal unsafe static ulong AlignOf(ns* self)
    {
        return 8UL;
    }

    /// <summary>
    /// Non-zero first field means a concept is held; Get returns that same field as a pointer.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool HasValue(std.pd* self)
    {
        return *(long*)self != 0;
    }

    internal unsafe static OnDetachedField.OnDetachedFieldConcept* Get(std.pd* self)
    {
        return (OnDetachedField.OnDetachedFieldConcept*)(*(long*)self);
    }

    internal unsafe static void Destroy(std.sg* self)
    {
    }

    internal unsafe static void Destroy(std.sh* self)
    {
    }

    internal unsafe static void Destroy(std.si* self)
    {
    }

    internal unsafe static void Destroy(std.qv* self)
    {
    }

    /// <summary>
    /// Ties go to _Left, matching SelectMax, so equal values always yield the first argument's
    /// address.
    /// </summary>
    internal unsafe static ulong* SelectMin(ulong* _Left, ulong* _Right)
    {
        ulong* result;
        if (*_Right >= *_Left)
        {
            result = _Left;
        }
        else
        {
            result = _Right;
        }
        return result;
    }

    internal unsafe static std.us* Forward(std.us* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Only the pointer behind value is stored. The tag and _Val1 are not read.
    /// </summary>
    internal unsafe static std.ut* ConstructCompressedPair(std.ut* self, std._One_then_variadic_args_t tag, std.us* _Val1, OnDetachedField.OnDetachedFieldConcept** value)
    {
        *(long*)self = *(long*)value;
        return self;
    }

    /// <summary>
    /// The zero-argument form starts the pair with a null pointer.
    /// </summary>
    internal unsafe static std.uu* ConstructCompressedPair(std.uu* self, std._Zero_then_variadic_args_t tag)
    {
        *(long*)self = 0;
        return self;
    }

    internal unsafe static sbyte* Unfancy(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The atomic is viewed as a plain 32-bit integer at the same address.
    /// </summary>
    internal unsafe static int* GetAtomicAddress(std.vg* _Source)
    {
        return (int*)_Source;
    }

    internal unsafe static std.WideCharAllocator* Forward(std.WideCharAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.CharAllocator* Forward(std.CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The first member of these compressed pairs sits at offset 0, so the pair's address serves as
    /// the first member's address.
    /// </summary>
    internal unsafe static std.ur* GetFirst(std.ut* self)
    {
        return (std.ur*)self;
    }

    internal unsafe static std.us* GetFirst(std.uu* self)
    {
        return (std.us*)self;
    }

    /// <summary>
    /// Returns the held concept and clears the holder, so the caller now owns the concept.
    /// </summary>
    internal unsafe static OnDetachedField.OnDetachedFieldConcept* Release(std.nm* self)
    {
        long concept = *(long*)self;
        *(long*)self = 0;
        return (OnDetachedField.OnDetachedFieldConcept*)concept;
    }

    internal unsafe static std.us* GetFirst(std.nm* self)
    {
        return (std.us*)self;
    }

    internal unsafe static void Destroy(std.sh._Bxty* self)
    {
    }

    internal unsafe static void Destroy(std.qv._Bxty* self)
    {
    }

    internal unsafe static std.CharAllocator* Construct(std.CharAllocator* self, std.CharAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// The allocator occupies offset 0 of the string object, so the string pointer doubles as the
    /// allocator pointer.
    /// </summary>
    internal unsafe static std.WideCharAllocator* GetAllocator(std.WideString* self)
    {
        return (std.WideCharAllocator*)self;
    }

    internal unsafe static std.CharAllocator* GetAllocator(std.NarrowString* self)
    {
        return (std.CharAllocator*)self;
    }

    internal unsafe static std.CharAllocator* GetAllocatorConst(std.NarrowString* self)
    {
        return (std.CharAllocator*)self;
    }

    /// <summary>
    /// This limit differs by one from the std.WideString limit below. Each container type keeps its
    /// own bound.
    /// </summary>
    internal unsafe static ulong MaxSize(std.NarrowString* self)
    {
        return long.MaxValue;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.CharAllocator* Assign(std.CharAllocator* self, std.CharAllocator* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.ux* Assign(std.ux* self, std.ux* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.uz* Assign(std.uz* self, std.uz* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.vb* Assign(std.vb* self, std.vb* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal unsafe static std.WideCharAllocator* Assign(std.WideCharAllocator* self, std.WideCharAllocator* other)
    {
        return self;
    }

    internal unsafe static std.ur* ConstructDeleterBase(std.ur* self, std.us* deleter)
    {
        return self;
    }

    /// <summary>
    /// One extra element is allocated beyond the requested capacity, then *_Capacity is restored so
    /// the caller sees the value it passed. Example: capacity 15 allocates 16 bytes and leaves 15.
    /// DeallocateForCapacity adds the same 1 when freeing.
    /// </summary>
    internal unsafe static sbyte* AllocateForCapacity(std.CharAllocator* _Al, ulong* _Capacity)
    {
        *_Capacity = *_Capacity + 1;
        void* block = AllocateBlock(*_Capacity);
        *_Capacity = *_Capacity - 1;
        return (sbyte*)block;
    }

    internal unsafe static void ConstructPointer(sbyte** _Obj, sbyte** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal unsafe static OnDetachedField.OnDetachedFieldConcept** Forward(OnDetachedField.OnDetachedFieldConcept** _Arg)
    {
        return _Arg;
    }

    internal unsafe static std.WideCharAllocator* Move(std.WideCharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same extra-element rule as the narrow version, but each element is 2 bytes. Example:
    /// capacity 7 becomes 8 elements, so 16 bytes are allocated and *_Capacity is 7 again
    /// afterwards.
    /// </summary>
    internal unsafe static char* AllocateForCapacity(std.WideCharAllocator* _Al, ulong* _Capacity)
    {
        *_Capacity = *_Capacity + 1;
        ulong count = *_Capacity;
        // Counts above long.MaxValue would wrap when doubled to a byte count, so they go to
        // ThrowBadArrayNewLength before the multiplication.
        if (count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }
        void* block = AllocateBlock(count * 2UL);
        *_Capacity = *_Capacity - 1;
        return (char*)block;
    }

    internal unsafe static void ConstructPointer(char** _Obj, char** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal unsafe static char* Unfancy(char* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static std.CharAllocator* Move(std.CharAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the previous pointer and installs the new one. This is a plain read then write, with
    /// no atomic operation.
    /// </summary>
    internal unsafe static OnDetachedField.OnDetachedFieldConcept* Exchange(OnDetachedField.OnDetachedFieldConcept** _Val, void** _New_val)
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (OnDetachedField.OnDetachedFieldConcept*)previous;
    }

    internal static long MaxDifference()
    {
        return long.MaxValue;
    }

    internal unsafe static std.sh* AddressOf(std.sh* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignPointer(char** _Obj, char** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal unsafe static std.qv* AddressOf(std.qv* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignPointer(sbyte** _Obj, sbyte** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal unsafe static std.WideCharAllocator* GetAllocator(std.sg* self)
    {
        return (std.WideCharAllocator*)self;
    }

    internal unsafe static void ReleaseStorage(std.sh._Bxty* self)
    {
    }

    internal unsafe static void ReleaseStorage(std.sh* self)
    {
    }

    internal unsafe static std.WideCharAllocator* Construct(std.WideCharAllocator* self, std.WideCharAllocator* _Al)
    {
        return self;
    }

    internal unsafe static std.CharAllocator* GetAllocator(std.si* self)
    {
        return (std.CharAllocator*)self;
    }

    internal unsafe static std.CharAllocator* GetAllocatorConst(std.si* self)
    {
        return (std.CharAllocator*)self;
    }

    internal unsafe static void ReleaseStorage(std.qv._Bxty* self)
    {
    }

    internal unsafe static void ReleaseStorage(std.qv* self)
    {
    }

    /// <summary>
    /// The byte allocator reports ulong.MaxValue. The wide allocator reports long.MaxValue so that
    /// doubling its count stays within ulong: long.MaxValue * 2 is 2^64 - 2.
    /// </summary>
    internal unsafe static ulong AllocatorMaxSize(std.CharAllocator* allocator)
    {
        return ulong.MaxValue;
    }

    internal unsafe static std.WideCharAllocator* GetAllocatorConst(std.WideString* self)
    {
        return (std.WideCharAllocator*)self;
    }

    internal unsafe static void Swap(std.WideString* self, std.WideString* _Right)
    {
    }

    internal unsafe static ulong MaxSize(std.WideString* self)
    {
        return 9223372036854775806UL;
    }

    /// <summary>
    /// Must mirror AllocateForCapacity: (capacity + 1) elements of 2 bytes. Example: capacity 7
    /// frees 16 bytes.
    /// </summary>
    internal unsafe static void DeallocateForCapacity(std.WideCharAllocator* _Al, char* _Old_ptr, ulong _Capacity)
    {
        DeallocateBlock(_Old_ptr, (_Capacity + 1UL) * 2UL);
    }

    internal unsafe static void Swap(std.NarrowString* self, std.NarrowString* _Right)
    {
    }

    /// <summary>
    /// Frees capacity + 1 bytes, matching the narrow AllocateForCapacity. Example: capacity 15
    /// frees 16.
    /// </summary>
    internal unsafe static void DeallocateForCapacity(std.CharAllocator* _Al, sbyte* _Old_ptr, ulong _Capacity)
    {
        DeallocateBlock(_Old_ptr, _Capacity + 1UL);
    }

    /// <summary>
    /// A 1-byte character copy. The char overload below copies 2 bytes through ushort.
    /// </summary>
    internal unsafe static void AssignCharacter(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal unsafe static void AssignCharacter(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    internal unsafe static sbyte** Forward(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// For bytes the count equals the byte size, so no overflow check is needed.
    /// </summary>
    internal unsafe static sbyte* AllocateCount(std.CharAllocator* _Al, ulong* _Count)
    {
        return (sbyte*)AllocateBlock(*_Count);
    }

    internal unsafe static sbyte** AddressOf(sbyte** _Val)
    {
        return _Val;
    }

    internal unsafe static sbyte** Move(sbyte** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer value into the slot at _Location. No other construction runs, since a
    /// pointer has none.
    /// </summary>
    internal unsafe static sbyte** ConstructAt(sbyte** _Location, sbyte** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    /// <summary>
    /// Counts above long.MaxValue are rejected before doubling, so count * 2 cannot wrap. Example:
    /// count 3 requests 6 bytes.
    /// </summary>
    internal unsafe static char* AllocateCount(std.WideCharAllocator* _Al, ulong* _Count)
    {
        ulong count = *_Count;
        if (count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }
        return (char*)AllocateBlock(count * 2UL);
    }

    internal unsafe static char** AddressOf(char** _Val)
    {
        return _Val;
    }

    internal unsafe static char** Forward(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** ConstructAt(char** _Location, char** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    internal unsafe static char** Move(char** _Arg)
    {
        return _Arg;
    }

    internal unsafe static char** CopyConstructAt(char** _Location, char** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    internal unsafe static sbyte** CopyConstructAt(sbyte** _Location, sbyte** value)
    {
        *(long*)_Location = *(long*)value;
        return _Location;
    }

    /// <summary>
    /// Destroying a stored pointer needs no work; the memory it points to is released elsewhere.
    /// </summary>
    internal unsafe static void DestroyAt(char** _Obj)
    {
    }

    internal unsafe static void DestroyAt(sbyte** _Obj)
    {
    }

    internal unsafe static std.WideCharAllocator* GetAllocatorConst(std.sg* self)
    {
        return (std.WideCharAllocator*)self;
    }

    internal unsafe static ulong AllocatorMaxSize(std.WideCharAllocator* allocator)
    {
        return long.MaxValue;
    }

    internal unsafe static void CopyCharacter(sbyte* _Left, sbyte* _Right)
    {
        *_Left = *_Right;
    }

    internal unsafe static void CopyCharacter(char* _Left, char* _Right)
    {
        *(ushort*)_Left = *(ushort*)_Right;
    }

    /// <summary>
    /// _Count is in characters, so the byte size is doubled to match the Allocate overload for wide
    /// characters.
    /// </summary>
    internal unsafe static void Deallocate(std.WideCharAllocator* self, char* _Ptr, ulong _Count)
    {
        DeallocateBlock(_Ptr, _Count * 2UL);
    }

    internal unsafe static void Deallocate(std.CharAllocator* self, sbyte* _Ptr, ulong _Count)
    {
        DeallocateBlock(_Ptr, _Count);
    }

    internal unsafe static void* AllocateBlock(ulong _Bytes)
    {
        if (_Bytes == 0UL)
        {
            return null;
        }
        if (_Bytes >= 4096UL)
        {
            return AllocateBigBlock(_Bytes);
        }
        return @new(_Bytes);
    }

    /// <summary>
    /// Counts above long.MaxValue go to ThrowBadArrayNewLength first because doubling them would
    /// wrap. A count of 0 yields null from AllocateBlock.
    /// </summary>
    internal unsafe static char* Allocate(std.WideCharAllocator* self, ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }
        return (char*)AllocateBlock(_Count * 2UL);
    }

    /// <summary>
    /// Passes the count straight through as a byte size, so a count of 0 returns null from
    /// AllocateBlock.
    /// </summary>
    internal unsafe static sbyte* Allocate(std.CharAllocator* self, ulong _Count)
    {
        return (sbyte*)AllocateBlock(_Count);
    }

    /// <summary>
    /// Converts a wide-character count to bytes, rejecting counts whose doubled value would wrap.
    /// Example: 10 characters gives 20 bytes.
    /// </summary>
    internal static ulong GetWideByteCount(ulong _Count)
    {
        if (_Count > long.MaxValue)
        {
            ThrowBadArrayNewLength();
        }
        return _Count * 2UL;
    }

    internal static ulong GetByteCount(ulong _Count)
    {
        return _Count;
    }

    /// <summary>
    /// A null native handle yields a null proxy and leaves the handle unchanged. Otherwise the
    /// handle is cleared before the proxy is built with owned set to true, so only the proxy refers
    /// to the CameraInfo afterwards.
    /// </summary>
    internal unsafe static void ToManagedCameraInfo(CameraInfoHandle* nativeObj, ref CameraInfoProxy managedObj)
    {
        ulong address = (ulong)(*(long*)nativeObj);
        if (address == 0UL)
        {
            managedObj = null;
        }
        else
        {
            CameraInfo* camera = (CameraInfo*)address;
            *(long*)nativeObj = 0;
            managedObj = new CameraInfoProxy(camera, true);
        }
    }

    /// <summary>
    /// The proxy receives the native pointer and the owned flag as given. Whether the proxy frees
    /// the node depends on that flag.
    /// </summary>
    internal unsafe static object ContentNodeProxy_ContentNode_Creator(ContentNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ContentNodeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Frees the GC handle stored in the box. CopyTypeHandle below assigns from another box through
    /// AssignGcHandleFromHandle instead of copying raw bytes.
    /// </summary>
    internal unsafe static void FreeTypeHandle(APIUnmanagedBoxes.TypeObjectHandle* self)
    {
        FreeGcHandleSecure((GcHandleBox*)self);
    }

    internal unsafe static APIUnmanagedBoxes.TypeObjectHandle* CopyTypeHandle(APIUnmanagedBoxes.TypeObjectHandle* self, APIUnmanagedBoxes.TypeObjectHandle* other)
    {
        AssignGcHandleFromHandle((GcHandleBox*)self, (GcHandleBox*)other);
        return self;
    }

    /// <summary>
    /// A null proxy is handled in three ways. With no convParam the function returns and leaves
    /// *nativeObj as it was. With PassNullToNative it writes null. Otherwise it throws
    /// ArgumentNullExceptionProxy naming convParam.ArgName. A non-null proxy supplies its native
    /// CurveNode pointer.
    /// </summary>
    internal unsafe static void CurveNodeToNative(CurveNodeProxy managedObj, CurveNode** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj == null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
            {
                *(long*)nativeObj = 0;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Interface\\InterfaceUtilAPI\\inc\\APICurveNodeProxyTypeConverter.h", 79, "APICurveNodeProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(long*)nativeObj = (long)managedObj.getNativeObjectAsCurveNode();
    }

    internal unsafe static object CurveNodeProxy_CurveNode_Creator(CurveNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new CurveNodeProxy(pNativeObj, owned);
    }

    /// <summary>
    /// Stores the type value as a 32-bit integer in the first field.
    /// </summary>
    internal unsafe static EoaType* ConstructEoaType(EoaType* self, int type)
    {
        *(int*)self = type;
        return self;
    }

    /// <summary>
    /// Follows the same null rules as CurveNodeToNative: no convParam leaves *nativeObj unchanged,
    /// PassNullToNative writes null, and any other option throws.
    /// </summary>
    internal unsafe static void DocumentToNative(DocumentProxy managedObj, ADocument** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
            {
                *(long*)nativeObj = 0;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIADocumentProxyTypeConverter.h", 79, "APIADocumentProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(long*)nativeObj = (long)managedObj.getNativeObjectAsADocument();
    }

    internal unsafe static long GetInt64Value(Int64Wrapper* self)
    {
        return *(long*)self;
    }

    /// <summary>
    /// Same null handling as the other ManagedToNative converters. A non-null proxy supplies its
    /// native DBView pointer.
    /// </summary>
    internal unsafe static void ViewToNative(ViewProxy managedObj, DBView** nativeObj, ManagedProxyToNativeParameter convParam)
    {
        if (managedObj is null)
        {
            if (convParam is null)
            {
                return;
            }
            if (convParam.Option == ManagedProxyToNativeOption.PassNullToNative)
            {
                *(long*)nativeObj = 0;
                return;
            }
            throw new ArgumentNullExceptionProxy(new FunctionIdProxy("F:\\Ship_4_0\\2027_px64\\Source\\Revit\\RevitDBAPI\\inc\\APIDBViewProxyTypeConverter.h", 79, "APIDBViewProxyTypeConverter::ManagedToNative"), convParam.ArgName, convParam.ToString());
        }
        *(long*)nativeObj = (long)managedObj.getNativeObjectAsDBView();
    }

    /// <summary>
    /// The proxy is built from a copy of the ElementId value, not from its address.
    /// </summary>
    internal unsafe static void ElementIdToManaged(ElementId* nativeObj, ref ElementIdProxy managedObj)
    {
        managedObj = new ElementIdProxy(*nativeObj);
    }

    /// <summary>
    /// new string(char*) reads up to the first null character, so the result stops at an embedded
    /// null.
    /// </summary>
    internal unsafe static void AStringToManaged(AString* nativeObj, ref string managedObj)
    {
        managedObj = new string(GetAStringChars(nativeObj));
    }

    /// <summary>
    /// The section pointer is saved before entering, so LeaveCriticalBlock can release the same
    /// section. Each EnterCriticalBlock must be paired with one LeaveCriticalBlock on the same
    /// block.
    /// </summary>
    internal unsafe static DiscardedObjectsHospice.CriticalBlock* EnterCriticalBlock(DiscardedObjectsHospice.CriticalBlock* self, _RTL_CRITICAL_SECTION* cs)
    {
        *(long*)self = (long)cs;
        EnterCriticalSection(cs);
        return self;
    }

    internal unsafe static void LeaveCriticalBlock(DiscardedObjectsHospice.CriticalBlock* self)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(long*)self));
    }

    /// <summary>
    /// Accepts a pointer and does nothing with it.
    /// </summary>
    internal unsafe static void IgnorePointer(void* pointer)
    {
    }

    /// <summary>
    /// DestructCustomExporter always runs. Bit 0 of flags additionally frees the 40-byte block. The
    /// pointer is returned in both cases, so when bit 0 is set it refers to released memory.
    /// </summary>
    internal unsafe static void* DeleteCustomExporter(CustomExporter* self, uint flags)
    {
        DestructCustomExporter(self);
        if ((flags & 1) != 0)
        {
            delete(self, 40UL);
        }
        return self;
    }

    /// <summary>
    /// Both handle constructors below start with a null first field.
    /// </summary>
    internal unsafe static ExportContextHandle* ConstructExportContextHandle(ExportContextHandle* self)
    {
        *(long*)self = 0;
        return self;
    }

    internal unsafe static ElementIdArrayHandle* ConstructElementIdArrayHandle(ElementIdArrayHandle* self)
    {
        *(long*)self = 0;
        return self;
    }

    /// <summary>
    /// Like the other creators, this passes the owned flag through to the proxy unchanged.
    /// </summary>
    internal unsafe static object ElementNodeProxy_ElementNode_Creator(ElementNode* pNativeObj, [MarshalAs(UnmanagedType.U1)] bool owned)
    {
        return new ElementNodeProxy(pNativeObj, owned);
    }
}
