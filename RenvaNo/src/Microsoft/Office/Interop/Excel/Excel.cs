/*
 * Declares a minimal set of Excel COM interfaces, holding only the members the program calls:
 * create a workbook with Workbooks.Add, reach sheets through Worksheets, set Saved and write a
 * copy with SaveCopyAs. Each call goes through COM by its DispId. The GUID on each interface lets
 * the runtime treat it as equivalent to the full Excel interop type.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, DefaultMember("_Default"), TypeIdentifier, Guid("000208DB-0000-0000-C000-000000000046")]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) makes the marshaler pass the locale ID as the second unmanaged
        /// argument. Template is optional and may be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(181), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
    }

    [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        [IndexerName("_Default"), DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface _Workbook
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(175), LCIDConversion(1)]
        void SaveCopyAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename);

        [DispId(298)]
        bool Saved { [MethodImpl(MethodImplOptions.InternalCall), DispId(298), LCIDConversion(0)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(298), LCIDConversion(0)] [param: In] set; }

        [DispId(494)]
        Sheets Worksheets { [MethodImpl(MethodImplOptions.InternalCall), DispId(494)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Shares _Workbook's GUID and adds no members, so a Workbook returned by Add exposes exactly
    /// the _Workbook members.
    /// </summary>
    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook : _Workbook
    {
    }

    /// <summary>
    /// Passed as the Template argument of Workbooks.Add. Excel matches these values numerically, so
    /// they must stay as given.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATExcel4IntlMacroSheet = 4,
        xlWBATExcel4MacroSheet = 3,
        xlWBATWorksheet = -4167
    }
}
