/*
 * Keeps managed objects reachable from native memory and manages a process-wide lock object. GC
 * handles live in raw slots whose first 8 bytes hold the handle value: AllocHandle fills a slot,
 * SetHandleTarget changes its target and FreeHandle frees it and zeroes the slot. The first
 * EnterLockDepth creates the lock object, LockDepth counts the entries, and the object is freed
 * when ExitLockDepth brings the count back to zero. EnterLock and ExitLock take its monitor, and
 * the exit-list initialisers raise the count and set up empty lists.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.GraphicsDeclarations;
using vc.cppcli.attributes.i;
using vc.cppcli.modopts;
using std;

internal partial class Module1
{
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static GcHandleRef* SetHandleTarget(GcHandleRef* h, string t)
	{
		// The slot must already hold a handle made by AllocHandle; the same slot is returned so
		// the call can be chained.
		nint value = new IntPtr(*(long*)h);
		GCHandle gCHandle = (GCHandle)value;
		gCHandle.Target = t;
		return h;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeHandle(GcHandleRef* h)
	{
		// Zeroing the slot after Free leaves it empty instead of still holding the value of a
		// freed handle.
		nint value = new IntPtr(*(long*)h);
		((GCHandle)value).Free();
		*(long*)h = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static GcHandleRef* AllocHandle(GcHandleRef* h)
	{
		#pragma warning disable CS8625
		// The handle starts with a null target, which SetHandleTarget fills in later.
		nint num = (nint)GCHandle.Alloc((object)null);
		#pragma warning restore CS8625
		*(long*)h = (long)num.ToPointer();
		return h;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static System.ValueType? GetExitStateObject()
	{
		// LockObjectHandle holds the raw handle value. A null head means no exit state has been set,
		// and the method returns null.
		void* ptr = LockObjectHandle;
		if (ptr != null)
		{
			nint value = new IntPtr(ptr);
			return (System.ValueType)GCHandle.FromIntPtr(value);
		}
#pragma warning disable CS8603 // Possible null reference return.
		return null;
#pragma warning restore CS8603 // Possible null reference return.
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ResetExitState(object value)
	{
		// The head is cleared before SetLockObject runs, so code reached from SetLockObject never sees
		// the previous head.
		LockObjectHandle = null;
		SetLockObject(value);
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		// Also false when a handle is stored but its target is null.
		return GetLockObject() != null;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLockDepth()
	{
		if (!HasLockObject())
		{
			// Depth is reset only when a new lock object is made. The first call gives depth 1 and
			// a nested call gives 2; two ExitLockDepth calls bring it back to 0 and free the
			// object.
			ResetExitState(new object());
			LockDepth = 0;
		}
		LockDepth++;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void ExitLockDepth()
	{
		// Each EnterLockDepth must be matched by exactly one ExitLockDepth. FreeLockObject runs only when the
		// depth falls back to 0, so an extra exit takes the count below zero and FreeLockObject never runs
		// again.
		if (--LockDepth == 0)
		{
			// FreeLockObject clears the head, so the next EnterLockDepth makes a fresh lock
			// object.
			FreeLockObject();
		}
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		// Monitor.Enter throws on a null object, so this needs a lock object; TryEnterLock checks
		// for one first.
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryAcquireLockDepth()
	{
		EnterLockDepth();
		// EnterLockDepth makes a lock object when none exists, so the check after it finds one.
		return HasLockObject();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseLockDepth()
	{
		ExitLockDepth();
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		// The lock object is checked after the depth has already been raised.
		if (TryAcquireLockDepth())
		{
			// 256 bytes hold 32 eight-byte function pointers, matching the size of 32 entries, and
			// end starts equal to begin, so the list is empty. The depth raised above is not
			// lowered in this method.
			nint num = Marshal.AllocHGlobal(256);
			void* ptr = EncodePointer(num.ToPointer());
			__onexitbegin = (delegate*<void>*)ptr;
			__onexitend = __onexitbegin;
			__exit_list_size = 32uL;
			result = 1;
		}
		return result;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_app_domain()
	{
		if (TryAcquireLockDepth())
		{
			nint num = Marshal.AllocHGlobal(256);
			void* ptr = EncodePointer(num.ToPointer());
			__onexitbegin_app_domain = (delegate*<void>*)ptr;
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		// Returns 1 even when the depth is not acquired, unlike _initatexit_m, which then returns
		// 0.
		return 1;
	}

	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle mod = GetThisModuleHandle();
		// The pointer value is cut to an int and resolved as a method token of this module; the
		// result is that method's function pointer.
		RuntimeMethodHandle rmh = mod.ResolveMethodHandle((int)methodToken);
		nint functionPointer = rmh.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
namespace vc.cppcli.attributes.i
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : System.Attribute
	{
		/// <summary>
		/// The argument is ignored, so the attribute carries no data, and it may appear many times
		/// on the assembly.
		/// </summary>
		public CppInlineNamespaceAttribute(string A_0)
		{
		}
	}
}
namespace vc.cppcli.modopts
{
	internal class IsChar8_t
	{
	}
	internal class IsChar16_t
	{
	}
	internal class IsChar32_t
	{
	}
	internal class ThisPointer
	{
	}
}


namespace std
{
	[NativeCppClass]
	internal struct NativeCopyable
	{
		[SpecialName]
		public unsafe static void Assign(NativeCopyable* self, NativeCopyable* other)
		{
		}
	}



}


[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ResourceId
{
	private long storage;

	[SpecialName]
	public unsafe static void InitializeResource(ResourceId* self)
	{
		// Native initialization of the resource is left to InitializeResourceId.
		Module1.InitializeResourceId(self);
	}
}
