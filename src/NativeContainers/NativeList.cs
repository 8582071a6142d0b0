/*
 * Declares NativeList and its nested types as opaque blobs sized 8, 24 and 32 bytes by
 * StructLayout Size.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeContainers {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 8)]
  internal struct NativeList {
    /// <summary>
    /// The single long fills all 8 bytes here, unlike the larger nested types.
    /// </summary>
    private long _storage;

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct Impl {
      private long _storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [CLSCompliant(false)]
    public struct const_iterator {
      private long _storage;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct iterator_base {
      private long _storage;
    }
  }
}
