using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB.Visual
{
 /// <summary>
 /// Proxy over a native rendering asset; an owned one destroys and frees it on Dispose.
 /// </summary>
 internal unsafe class AssetProxy : NativeValueProxy<RenderingAsset>
   {
     internal AssetProxy(RenderingAsset* @object, [MarshalAs(UnmanagedType.U1)] bool owned) : base(@object, owned) { }

     protected override void ReleaseNativeObject(RenderingAsset* pObj) => Module1.DestroyRenderingAsset(pObj, 1);
   }
}
