/*
 * Declares the COM interface for an ADO connection, identified by its GUID, so managed code can
 * set ConnectionString (the default member, dispatch id 0) and call Open and Close through their
 * dispatch ids.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace ADODB
{
    /// <summary>
    /// _Connection
    /// </summary>
    [ComImport, DefaultMember("ConnectionString"), Guid("00000550-0000-0010-8000-00AA006D2EA4")]
    public interface _Connection : Connection15, _ADO
    {
        //
        // Properties
        //
        string  ConnectionString {[return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] get; [param: In()] [param: MarshalAs(UnmanagedType.BStr)] [DispId(0)] set; }
        //
        // Methods
        //
        [DispId(5)]
        void Close();
        /// <summary>
        /// Each string argument is marshalled as a BSTR; a caller that omits arguments sends empty
        /// strings and Options -1.
        /// </summary>
        [DispId(10)]
        void Open([In] [MarshalAs(UnmanagedType.BStr)] string ConnectionString = "", [In] [MarshalAs(UnmanagedType.BStr)] string UserID = "", [In] [MarshalAs(UnmanagedType.BStr)] string Password = "", [In] int Options = -1);
    }
}
