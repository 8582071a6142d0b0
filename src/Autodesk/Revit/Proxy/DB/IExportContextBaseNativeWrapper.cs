/*
 * Wraps a native IExportContextBase pointer as an IExportContext wrapper that also implements
 * IExportContextBaseBase, which is the type the bridge creator registers under. The constructors
 * upcast the pointer with or without an owned flag. Disposal runs the release hook and then the
 * base Dispose.
 */
using System;
using System.Runtime.InteropServices;

using InteropStl;


namespace Autodesk.Revit.Proxy.DB
{
 internal class IExportContextBaseNativeWrapper : IExportContextNativeWrapper, IExportContextBaseBase
   {
     
     internal unsafe IExportContextBaseNativeWrapper(IExportContextBase * @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base((IExportContext*) @object, owned)
     {
 }
 
         internal unsafe IExportContextBaseNativeWrapper(IExportContextBase * @object) : base((IExportContext*) @object)
     {
 }



 


private void ReleaseAndSuppressFinalize()
     {
       ReleaseUnmanagedResources(true);

       GC.SuppressFinalize((object)this);
     }

 private void ReleaseOnFinalize()
     {
       ReleaseUnmanagedResources(false);

     }



  
         /// <summary>
         /// This hook is empty and protected virtual here, so a derived wrapper can override it to
         /// free its own state before the base class disposes.
         /// </summary>
         protected virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
 }

    protected override   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
       if (disposing)
       {
         try
         {
           ReleaseAndSuppressFinalize();
         }
         finally
         {
           base.Dispose(true);
         }
       }
       else
       {
         try
         {
           ReleaseUnmanagedResources(false);
         }
         finally
         {
           base.Dispose(false);
         }
       }
     }
   }
}
