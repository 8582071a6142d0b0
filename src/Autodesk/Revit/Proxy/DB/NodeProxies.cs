/*
 * Wraps native render nodes in managed proxy classes that mirror the native type hierarchy. Each
 * proxy's constructors reinterpret the node pointer as the parent's node type and pass it up until
 * RenderNodeProxy receives it, and each getNativeObjectAs method reinterprets the stored pointer
 * back to the level's own type. Disposal walks the same chain upward: every level's Dispose runs
 * its own release step and then, inside a finally, its parent's Dispose with the same disposing
 * value, so the root class is reached even if a release throws. The disposing flag picks between a
 * full release that also suppresses finalization and a finalizer-path release.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
	/// <summary>
	/// Wraps a native ViewNode. Disposal runs this class's release step first and then the base
	/// class's, down the chain.
	/// </summary>
	internal class ViewNodeProxy : RenderNodeProxy
	{
		/// <summary>
		/// The owned flag is passed to the base, which decides whether the native node is released
		/// with this wrapper.
		/// </summary>
		internal unsafe ViewNodeProxy(global::ViewNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RenderNode*)@object, owned)
		{
		}

		/// <summary>
		/// Without an owned flag, the base constructor's default ownership applies.
		/// </summary>
		internal unsafe ViewNodeProxy(global::ViewNode* @object)
			: base((global::RenderNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the pointer returned by getNativeObject as a ViewNode; the cast changes
		/// only the static type and checks nothing, so the result is a ViewNode only as long as
		/// getNativeObject returns the pointer this class's constructor passed up.
		/// </summary>
		internal unsafe global::ViewNode* getNativeObjectAsViewNode()
		{
			return (global::ViewNode*)getNativeObject();
		}

		/// <summary>
		/// Only this class's Dispose(true) branch calls it, so it runs once per explicit disposal
		/// that reaches this level.
		/// </summary>
		private void DestroyInstance()
		{
			// A disposing value of true means other managed objects may still be touched.
			// SuppressFinalize then stops a second release from the finalizer.
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Unlike Dispose(false), it releases this level only and does not continue to the base
		/// class.
		/// </summary>
		private void FinalizeInstance()
		{
			// The finalizer path passes false, because managed fields may already be collected at
			// this point.
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>
		/// Declared virtual rather than override, so this level's Dispose calls this slot or a
		/// subclass override of it; with the empty body here, the release step at this level does
		/// nothing unless overridden.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Whatever the disposing value, this level must end by calling base.Dispose with that same
		/// value, or the ancestors never release their part.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The try/finally ensures the base Dispose still runs if this class's release
				// throws, so native memory up the chain is freed.
				try
				{
					// This level's release runs before the base's, so while it runs the state held
					// by RenderNodeProxy is still intact.
					DestroyInstance();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
				// Returning here keeps the finalizer-path code below from running a second release
				// after a full dispose.
				return;
			}
			// On the finalizer path only unmanaged cleanup runs, and DestroyInstance is skipped so
			// SuppressFinalize is not called during finalization.
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				// Passing false keeps the base on the finalizer path as well, matching this level.
				base.Dispose(disposing: false);
			}
		}
	}
	/// <summary>
	/// Wraps a native GroupNode. It is the base for instance, link and solid nodes, which reuse its
	/// constructors.
	/// </summary>
	internal class GroupNodeProxy : RenderNodeProxy
	{
		/// <summary>
		/// A C# pointer cast keeps the address unchanged, so passing the GroupNode as a RenderNode
		/// relies on the native GroupNode beginning with its RenderNode part.
		/// </summary>
		internal unsafe GroupNodeProxy(global::GroupNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RenderNode*)@object, owned)
		{
		}

		/// <summary>
		/// Same conversion as the constructor above, leaving ownership to RenderNodeProxy's
		/// default.
		/// </summary>
		internal unsafe GroupNodeProxy(global::GroupNode* @object)
			: base((global::RenderNode*)@object)
		{
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			// Every level of a chain calls SuppressFinalize again; the call sets a per-object
			// flag, so repeating it has the same effect as calling it once.
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>
		/// The derived proxies declare their own ReleaseUnmanagedResources instead of overriding
		/// this one, so this slot is reached from GroupNodeProxy's own Dispose and
		/// FinalizeInstance, not from theirs.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Instance, link and solid proxies reach this method through their base.Dispose calls, so
		/// it runs after their own release step and before RenderNodeProxy's Dispose.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(disposing: false);
			}
		}
	}
	/// <summary>
	/// Its constructors pass the node to GroupNodeProxy's. Its disposal runs its own release step, then
	/// GroupNodeProxy's, then RenderNodeProxy's.
	/// </summary>
	internal class InstanceNodeProxy : GroupNodeProxy
	{
		/// <summary>
		/// The owned flag travels unchanged through GroupNodeProxy to RenderNodeProxy, which holds
		/// the decision.
		/// </summary>
		internal unsafe InstanceNodeProxy(global::InstanceNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::GroupNode*)@object, owned)
		{
		}

		/// <summary>
		/// The InstanceNode is passed up as a GroupNode with the same address, relying on the
		/// native InstanceNode starting with its GroupNode part.
		/// </summary>
		internal unsafe InstanceNodeProxy(global::InstanceNode* @object)
			: base((global::GroupNode*)@object)
		{
		}

		/// <summary>
		/// Gives the stored pointer its most derived type; code holding only a GroupNodeProxy
		/// reference must cast to InstanceNodeProxy to reach it.
		/// </summary>
		internal unsafe global::InstanceNode* getNativeObjectAsInstanceNode()
		{
			return (global::InstanceNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>
		/// This declaration hides GroupNodeProxy's method of the same signature, so the two are
		/// separate virtual slots and each Dispose level calls its own.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Example with true: InstanceNodeProxy's release and SuppressFinalize run, then
		/// GroupNodeProxy's release and SuppressFinalize, then RenderNodeProxy's Dispose, giving
		/// two release steps at the levels shown.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native LinkNode; it adds no state and differs from InstanceNodeProxy only in the
	/// node type it accepts and returns.
	/// </summary>
	internal class LinkNodeProxy : GroupNodeProxy
	{
		/// <summary>
		/// The LinkNode is passed up as a GroupNode at the same address, with the owned flag handed
		/// through unchanged.
		/// </summary>
		internal unsafe LinkNodeProxy(global::LinkNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::GroupNode*)@object, owned)
		{
		}

		internal unsafe LinkNodeProxy(global::LinkNode* @object)
			: base((global::GroupNode*)@object)
		{
		}

		/// <summary>
		/// The cast is unchecked, so the pointer is a LinkNode only because the constructors accept
		/// LinkNode pointers alone.
		/// </summary>
		internal unsafe global::LinkNode* getNativeObjectAsLinkNode()
		{
			return (global::LinkNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// On either path the order is this class's release step, then GroupNodeProxy's Dispose,
		/// then RenderNodeProxy's.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native SolidNode under GroupNodeProxy, like the instance and link proxies.
	/// </summary>
	internal class SolidNodeProxy : GroupNodeProxy
	{
		internal unsafe SolidNodeProxy(global::SolidNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::GroupNode*)@object, owned)
		{
		}

		internal unsafe SolidNodeProxy(global::SolidNode* @object)
			: base((global::GroupNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored pointer as a SolidNode without any type check.
		/// </summary>
		internal unsafe global::SolidNode* getNativeObjectAsSolidNode()
		{
			return (global::SolidNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Example with false from the finalizer: SolidNodeProxy's release runs, then
		/// GroupNodeProxy's release, then RenderNodeProxy's Dispose(false); no SuppressFinalize
		/// call is made on this path.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native FaceNode and follows the same release order as the other proxies.
	/// </summary>
	internal class FaceNodeProxy : RenderNodeProxy
	{
		/// <summary>
		/// Derives straight from RenderNodeProxy, so the FaceNode pointer goes up in one cast with
		/// no GroupNode step.
		/// </summary>
		internal unsafe FaceNodeProxy(global::FaceNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RenderNode*)@object, owned)
		{
		}

		internal unsafe FaceNodeProxy(global::FaceNode* @object)
			: base((global::RenderNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored RenderNode pointer as a FaceNode; the address does not change.
		/// </summary>
		internal unsafe global::FaceNode* getNativeObjectAsFaceNode()
		{
			return (global::FaceNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Only two levels are shown here: FaceNodeProxy's release step, then RenderNodeProxy's
		/// Dispose.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(disposing: false);
			}
		}
	}
	/// <summary>
	/// Wraps a native ModelCurveNode. It is the base for curve, polyline and point nodes.
	/// </summary>
	internal class ModelCurveNodeProxy : RenderNodeProxy
	{
		/// <summary>
		/// Unlike most proxies here, ModelCurveNodeProxy has no typed accessor, so the curve,
		/// polyline and point proxies each supply a getNativeObjectAs method for their own node
		/// type.
		/// </summary>
		internal unsafe ModelCurveNodeProxy(global::ModelCurveNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RenderNode*)@object, owned)
		{
		}

		internal unsafe ModelCurveNodeProxy(global::ModelCurveNode* @object)
			: base((global::RenderNode*)@object)
		{
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>
		/// As with GroupNodeProxy, the derived curve proxies hide this method with their own, so it
		/// is reached only from this class's Dispose and FinalizeInstance.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(disposing: false);
			}
		}
	}
	/// <summary>
	/// Wraps a native CurveNode, three levels below RenderNodeProxy by way of ModelCurveNodeProxy.
	/// </summary>
	internal class CurveNodeProxy : ModelCurveNodeProxy
	{
		/// <summary>
		/// The CurveNode is passed up as a ModelCurveNode, and ModelCurveNodeProxy passes it on as
		/// a RenderNode, all at one address.
		/// </summary>
		internal unsafe CurveNodeProxy(global::CurveNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::ModelCurveNode*)@object, owned)
		{
		}

		internal unsafe CurveNodeProxy(global::CurveNode* @object)
			: base((global::ModelCurveNode*)@object)
		{
		}

		/// <summary>
		/// Returns the same address that ModelCurveNodeProxy and RenderNodeProxy hold, typed as a
		/// CurveNode.
		/// </summary>
		internal unsafe global::CurveNode* getNativeObjectAsCurveNode()
		{
			return (global::CurveNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Disposal order with true: CurveNodeProxy's release, ModelCurveNodeProxy's release, then
		/// RenderNodeProxy's Dispose.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native PolylineNode under ModelCurveNodeProxy, sharing the curve proxies' release
	/// chain.
	/// </summary>
	internal class PolylineNodeProxy : ModelCurveNodeProxy
	{
		internal unsafe PolylineNodeProxy(global::PolylineNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::ModelCurveNode*)@object, owned)
		{
		}

		internal unsafe PolylineNodeProxy(global::PolylineNode* @object)
			: base((global::ModelCurveNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored pointer as a PolylineNode without any check.
		/// </summary>
		internal unsafe global::PolylineNode* getNativeObjectAsPolylineNode()
		{
			return (global::PolylineNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native PointNode under ModelCurveNodeProxy, like the curve and polyline proxies.
	/// </summary>
	internal class PointNodeProxy : ModelCurveNodeProxy
	{
		internal unsafe PointNodeProxy(global::PointNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::ModelCurveNode*)@object, owned)
		{
		}

		internal unsafe PointNodeProxy(global::PointNode* @object)
			: base((global::ModelCurveNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored pointer as a PointNode without any check.
		/// </summary>
		internal unsafe global::PointNode* getNativeObjectAsPointNode()
		{
			return (global::PointNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native FaceDetailNode. It is the base for face edge and silhouette nodes.
	/// </summary>
	internal class FaceDetailNodeProxy : RenderNodeProxy
	{
		/// <summary>
		/// Like ModelCurveNodeProxy, it has no typed accessor; its two subclasses provide their
		/// own.
		/// </summary>
		internal unsafe FaceDetailNodeProxy(global::FaceDetailNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::RenderNode*)@object, owned)
		{
		}

		internal unsafe FaceDetailNodeProxy(global::FaceDetailNode* @object)
			: base((global::RenderNode*)@object)
		{
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		/// <summary>
		/// The face edge and silhouette proxies hide this with their own declarations, so this slot
		/// serves only FaceDetailNodeProxy's own Dispose path.
		/// </summary>
		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(disposing: true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(disposing: false);
			}
		}
	}
	/// <summary>
	/// Wraps a native FaceEdgeNode, passed up through FaceDetailNodeProxy to RenderNodeProxy.
	/// </summary>
	internal class FaceEdgeNodeProxy : FaceDetailNodeProxy
	{
		internal unsafe FaceEdgeNodeProxy(global::FaceEdgeNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::FaceDetailNode*)@object, owned)
		{
		}

		internal unsafe FaceEdgeNodeProxy(global::FaceEdgeNode* @object)
			: base((global::FaceDetailNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored pointer as a FaceEdgeNode; the address is the one the
		/// constructor received.
		/// </summary>
		internal unsafe global::FaceEdgeNode* getNativeObjectAsFaceEdgeNode()
		{
			return (global::FaceEdgeNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	/// <summary>
	/// Wraps a native FaceSilhouetteNode, a sibling of FaceEdgeNodeProxy under FaceDetailNodeProxy.
	/// </summary>
	internal class FaceSilhouetteNodeProxy : FaceDetailNodeProxy
	{
		internal unsafe FaceSilhouetteNodeProxy(global::FaceSilhouetteNode* @object, [MarshalAs(UnmanagedType.U1)] bool owned)
			: base((global::FaceDetailNode*)@object, owned)
		{
		}

		internal unsafe FaceSilhouetteNodeProxy(global::FaceSilhouetteNode* @object)
			: base((global::FaceDetailNode*)@object)
		{
		}

		/// <summary>
		/// Reinterprets the stored pointer as a FaceSilhouetteNode without any check.
		/// </summary>
		internal unsafe global::FaceSilhouetteNode* getNativeObjectAsFaceSilhouetteNode()
		{
			return (global::FaceSilhouetteNode*)getNativeObject();
		}

		private void DestroyInstance()
		{
			ReleaseUnmanagedResources(disposing: true);
			GC.SuppressFinalize(this);
		}

		private void FinalizeInstance()
		{
			ReleaseUnmanagedResources(disposing: false);
		}

		internal virtual void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		/// <summary>
		/// Disposal order with true: this class's release, FaceDetailNodeProxy's release, then
		/// RenderNodeProxy's Dispose.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyInstance();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
				ReleaseUnmanagedResources(disposing: false);
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
