using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
/// <summary>
/// Size must stay 32, the byte count handed to delete when this object is freed.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32),
 NativeCppClass]
struct FormattedTextRun
{
    private long data;
}
[StructLayout(LayoutKind.Explicit, Size = 16),
 UnsafeValueType,
 NativeCppClass]
struct _Dconst
{
    [FieldOffset(0)]
    private long data;
}
[StructLayout(LayoutKind.Explicit, Size = 16),
 NativeCppClass,
 UnsafeValueType]
struct __m128
{
    [FieldOffset(0)]
    private long data;
}
[StructLayout(LayoutKind.Explicit, Size = 8),
 NativeCppClass,
 UnsafeValueType]
struct __m64
{
    [FieldOffset(0)]
    private long data;
}
