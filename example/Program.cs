// Plays the interop layer's caller: a native view node from the memory stand-in goes through the
// creator, back to a native pointer, and a handle slot is taken and released.
using System;
using Autodesk.Revit.Proxy.DB;
using Autodesk.Revit.Proxy.Exceptions;

unsafe
{
    ViewNode* node = (ViewNode*)Module1.@new(8);
    Console.WriteLine($"native view node:        0x{(long)node:x}");

    var proxy = (ViewNodeProxy)Module1.ViewNodeProxy_ViewNode_Creator(node, true);
    Console.WriteLine($"creator gave:            {proxy.GetType().Name} over 0x{(long)proxy.getNativeObjectAsViewNode():x}");

    ViewNode* back = null;
    // Option 0 is not PassNullToNative, so the null proxy below takes the throwing path, with
    // "viewNode" as the ParamName.
    var convParam = new ManagedProxyToNativeParameter(0, "viewNode");
    Module1.ConvertViewNodeToNative(ref proxy, &back, convParam, default);
    Console.WriteLine($"back to native:          0x{(long)back:x}");

    ViewNodeProxy missing = null;
    try
    {
        Module1.ConvertViewNodeToNative(ref missing, &back, convParam, default);
    }
    catch (ArgumentNullExceptionProxy e)
    {
        Console.WriteLine($"null proxy:              {e.GetType().Name} naming '{e.ParamName}'");
    }
    proxy.Dispose();

    FormattedTextHandle slot;
    // The next line writes the pointer straight into the handle's 8-byte slot, where Peek, Take
    // and Release read it.
    FormattedText* text = (FormattedText*)Module1.@new(24);
    *(long*)&slot = (long)text;
    Console.WriteLine($"slot holds:              0x{(long)Module1.PeekFormattedTextHandle(&slot):x}");
    // Take returns the pointer and zeroes the slot, so the following Peek prints 0.
    FormattedText* taken = Module1.TakeFormattedTextHandle(&slot);
    Console.WriteLine($"take gave:               0x{(long)taken:x}, slot now 0x{(long)Module1.PeekFormattedTextHandle(&slot):x}");
    *(long*)&slot = (long)taken;
    // The pointer was stored back because Release does nothing on an empty slot; here it destructs
    // the text, deletes 24 bytes and zeroes the slot.
    Module1.ReleaseFormattedTextHandle(&slot);
    Console.WriteLine($"after release, empty:    {Module1.IsNullFormattedTextHandle(&slot, null)}");
}
