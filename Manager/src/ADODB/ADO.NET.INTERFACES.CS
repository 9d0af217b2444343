namespace ADODB
{
    using System;
    using System.Reflection;
    using System.Runtime;
    using System.Runtime.InteropServices;

    [ComImport, DefaultMember("Fields"), TypeIdentifier, Guid("00000556-0000-0010-8000-00AA006D2EA4")]
    public interface _Recordset : Recordset21, Recordset20, Recordset15, _ADO
    {
        [DispId(0x3f6)]
        void Close();

        [DispId(0x3fe)]
        void Open([In, Optional, MarshalAs(UnmanagedType.Struct)] object Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActiveConnection, [In] CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, [In] LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, [In] int Options = -1);
    }

    [TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.CursorTypeEnum"), Guid("0000051B-0000-0010-8000-00AA006D2EA4")]
    public enum CursorTypeEnum
    {
        adOpenDynamic = 2,
        adOpenForwardOnly = 0,
        adOpenKeyset = 1,
        adOpenStatic = 3,
        adOpenUnspecified = -1
    }

    [Guid("0000051D-0000-0010-8000-00AA006D2EA4"), TypeIdentifier("ef53050b-882e-4776-b643-eda472e8e3f2", "ADODB.LockTypeEnum")]
    public enum LockTypeEnum
    {
        adLockBatchOptimistic = 4,
        adLockOptimistic = 3,
        adLockPessimistic = 2,
        adLockReadOnly = 1,
        adLockUnspecified = -1
    }
}
