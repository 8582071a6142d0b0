/*
 * Declares two opaque 32-byte value types; only eight bytes are named, and StructLayout Size pads
 * the rest.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EdgeIteration {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct EdgeBuffer {
    private long _storage;
  }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct EdgeCursor {
    private long _storage;
  }
}
