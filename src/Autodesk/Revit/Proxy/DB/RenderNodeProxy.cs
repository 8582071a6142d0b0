using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
 /// <summary>
 /// Base of every node proxy: holds the native render node. An owned proxy releases the node once,
 /// when the dispose chain of the derived classes reaches this class; a not-owned one only forgets it.
 /// </summary>
 internal class RenderNodeProxy : IDisposable
   {
     private unsafe RenderNode* m_pNativeObject;
     private readonly bool m_owned;

     internal unsafe RenderNodeProxy(RenderNode * @object, [MarshalAs(UnmanagedType.U1)] bool owned)
     {
       m_pNativeObject = @object;
       m_owned = owned;
     }

         internal unsafe RenderNodeProxy(RenderNode * @object) : this(@object, false)
     {
 }

     ~RenderNodeProxy()
     {
       Dispose(false);
     }

     protected unsafe RenderNode* getNativeObject()
     {
       return m_pNativeObject;
     }

     internal unsafe RenderNode* getNativeObjectAsRenderNode()
     {
       return getNativeObject();
     }

    /// <summary>
    /// The pointer is cleared first, so a second call finds null and does nothing.
    /// </summary>
    protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
     {
       RenderNode* pObj = m_pNativeObject;
       m_pNativeObject = null;
       if (m_owned && pObj != null)
       {
         Module1.delete(pObj);
       }
     }

     public void Dispose()
     {
       Dispose(true);
       GC.SuppressFinalize(this);
     }
   }
 }
