/*
 * Declares the COM interface for an ADO recordset, which inherits from several earlier recordset
 * interfaces. It exposes the BOF and EOF position flags and the record count, plus the methods
 * that open, move through, add, update and close rows. Optional object parameters are marshalled
 * as VARIANTs through UnmanagedType.Struct.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace ADODB
{
    /// <summary>
    /// _Recordset
    /// </summary>
    [ComImport, DefaultMember("Fields"), Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    public interface _Recordset : Recordset21, Recordset20, Recordset15, _ADO
    {
        //
        // Properties
        //
        bool BOF { [DispId(1002)] get; }
        bool EOF { [DispId(1006)] get; }

        int RecordCount { [DispId(1010)] get; }
        
        //
        // Methods
        //
        [DispId(1012)]
        void AddNew([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object FieldList, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Values);
        [DispId(1014)]
        void Close();
        [DispId(1017)]
        void Move([In] int NumRecords, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Start);
        /// <summary>
        /// CursorType and LockType default to their Unspecified members, both -1, the same value as
        /// the Options default.
        /// </summary>
        [DispId(1022)]
        void Open([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Source, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object ActiveConnection, [In] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);
        [DispId(1025)]
        void Update([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Fields, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object Values);
    }
}
