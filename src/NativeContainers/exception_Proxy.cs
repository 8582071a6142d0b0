/*
 * Declares two opaque 24-byte value types; each names one long and StructLayout Size pads the
 * remaining 16 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeContainers {
  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct BadUnexpectedAccess {
    private long _storage;
  }

  [NativeCppClass]
  [StructLayout(LayoutKind.Sequential, Size = 24)]
  internal struct ContainerHeader {
    private long _storage;
  }
}
