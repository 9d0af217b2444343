/*
 * Defines the ADO cursor and lock type values, each enum tagged with its COM type GUID; the -1
 * Unspecified members are the parameter defaults used by _Recordset.Open.
 */
using System;
using System.Runtime.InteropServices;

namespace ADODB
{
    //
    // Enum CursorTypeEnum
    //

    [Guid("0000051B-0000-0010-8000-00AA006D2EA4")]
    public enum CursorTypeEnum
    {
        adOpenUnspecified = -1,
        adOpenForwardOnly = 0,
        adOpenKeyset = 1,
        adOpenDynamic = 2,
        adOpenStatic = 3,
    }

    [Guid("0000051D-0000-0010-8000-00AA006D2EA4")]
    public enum LockTypeEnum
    {
        adLockUnspecified = -1,
        adLockReadOnly = 1,
        adLockPessimistic = 2,
        adLockOptimistic = 3,
        adLockBatchOptimistic = 4,
    }
}
