/*
 * Wraps a native FormattedTextRun pointer behind IDisposable, either owning it outright or
 * reaching it through a weak proxy object. getNativeObject returns the owned pointer when one is
 * held and otherwise asks the weak proxy for a valid pointer. Disposal releases the owned object
 * in one of three ways, depending on whether Dispose was called explicitly and whether the Revit
 * application still exists, then clears the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Autodesk.Revit.Proxy.DB
{
    internal class FormattedTextRunProxy : IDisposable
    {
        /// <summary>
        /// Used only when no pointer is owned, and disposed only on explicit Dispose.
        /// </summary>
        protected readonly FormattedTextRunWeakProxy m_wpRefObject;
        /// <summary>
        /// Non-null means this proxy must release the native object.
        /// </summary>
        protected unsafe FormattedTextRun* m_pOwnedObject;

        /// <summary>
        /// Destroy and release the native object, and set the pointer to zero.
        /// </summary>
        internal virtual unsafe void ReleaseUnmanagedResources([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            unsafe
            {
                FormattedTextRun* pObj = m_pOwnedObject;
                if (pObj != null)
                {
                    FormattedTextRun* pNative;
                    // Explicit disposal unlinks the proxy and deletes the native object right
                    // away.
                    if (disposing)
                    {
                        FormattedTextRun* pObj1 = pObj;
                        NativeMethods.releaseProxy(pObj1);
                        NativeMethods.delete(pObj1, 32UL);
                    }
                    // Still valid
                    else if (NativeMethods.getRevitApplication() != null)
                    {
                        // When finalizing while the application is alive, the object is handed to
                        // the application's gateway rather than deleted here.
                        RevitApplication* pApp = NativeMethods.getRevitApplication();
                        pObj = m_pOwnedObject;
                        NativeMethods.fireDeadFormattedTextRun(NativeMethods.getAPIGateway(pApp), pObj);
                    }
                    else if (NativeMethods.revitAppIsGone())
                    {
                        // The field is re-read and null-checked before the local release and
                        // delete.
                        pObj = m_pOwnedObject;
                        pNative = pObj;
                        if (pNative != null)
                        {
                            NativeMethods.releaseProxy(pNative);
                            NativeMethods.delete(pNative, 32UL);
                        }
                    }

                    // Cleared on every path through the non-null branch, so a repeated call does
                    // nothing.
                    m_pOwnedObject = null;
                }
            }
        }

        /// <summary>
        /// Return the pointer to the native object.
        /// </summary>
        protected unsafe FormattedTextRun* getNativeObject()
        {
            unsafe
            {
                FormattedTextRun* pRet;

                // The owned pointer takes priority over the weak reference.
                if (m_pOwnedObject != null)
                {
                    pRet = m_pOwnedObject;
                }
                else
                {
                    pRet = m_wpRefObject.getValidPtr();
                }
                return pRet;
            }
        }


        internal unsafe FormattedTextRun* getNativeObjectAsFormattedTextRun()
        {
            return getNativeObject();
        }

        #region IDisposable implementation

        /// <summary>
        /// Dispose function.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedObjectsAlso)
        {
            if (managedObjectsAlso)
            {
                // The finally block still disposes the weak proxy if the native release throws.
                try
                {
                    ReleaseUnmanagedResources(true);
                }
                finally
                {
                    m_wpRefObject.Dispose();
                }
            }
            else
            {
                // The finalizer path leaves the managed weak proxy untouched.
                ReleaseUnmanagedResources(false);
            }
        }


        /// <summary>
        /// IDisposable implementation, see Microsoft Docs.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Resources are already released, so the finalizer need not run.
            GC.SuppressFinalize(this);
        }
        #endregion //IDisposable implementation
    }
}
