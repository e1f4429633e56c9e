/*
 * Declares the standard COM class factory interface, bound by its well-known IID, so managed code
 * can use it.
 */
using System;
using System.Runtime.InteropServices;

namespace ASCOM.PerseusServer
{
    #region ClassFactory classes

    [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
        ComVisible(false)]
    public interface IClassFactory
    {
        /// <summary>
        /// Under COM rules, ppvObject receives the interface that riid names, and pUnkOuter is used
        /// only for aggregation.
        /// </summary>
        void CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
        void LockServer(bool fLock);
    }

    #endregion
}
