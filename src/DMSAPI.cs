/*
 * Declares managed views of COM interfaces and enums for a document-management type library: a
 * folder object that navigates a folder tree, exposes field info, documents, categories and
 * issues, plus a list of folder IDs and an issue collection. Callers get an IDMSFolder and move
 * through it by index, by ID, or through its parent and root links. Because each interface uses
 * ComImport with InterfaceIsIUnknown, calls go through the vtable in declaration order, so members
 * must not be reordered, inserted or removed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DMSAPI
{
    /// <summary>
    /// Each property accessor takes its own vtable slot, a getter before a setter, so DisplayName
    /// takes two slots and RecordID one. DispId values do not change vtable calls, which is why
    /// methods without a DispId still work.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("2A52D0DA-12B8-4C1F-AD84-A4A8E0926EAD")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMSFolder
    {
        [DispId(1)]
        DMSApplication DMSApplication { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        /// <summary>
        /// Strings cross the boundary as BSTRs in both directions, as the MarshalAs attributes on
        /// the getter and setter require.
        /// </summary>
        [DispId(2)]
        string DisplayName { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set; }
        [DispId(3)]
        int RecordID { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(4)]
        int ParentRecordID { [MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        [DispId(5)]
        FolderTypes FolderType { [MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        [DispId(6)]
        int SubFolderCount { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// This is a C# indexer exposed to COM under the name SubFolder; read SubFolderCount to
        /// bound the index before reading it.
        /// </summary>
        [DispId(7)]
        [IndexerName("SubFolder")]
        IDMSFolder this[[In] int indx] { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        [DispId(8)]
        IDMSFolder RootFolder { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        /// <summary>
        /// Without PreserveSig, a failing HRESULT from Save is raised as a .NET exception rather
        /// than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [DispId(10)]
        int DMSFieldInfoCount { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// SpecialName with the get_ prefix marks this as the getter of an indexed property, so C#
        /// calls it as a method; DMSFieldInfoCount gives the count to read against.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        IDMSFieldInfo get_DMSFieldInfo([In] int indx);
        /// <summary>
        /// Shares its arguments and return type with FindSubFolderByID below, but each has its own
        /// vtable slot, so the two cannot be merged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        IDMSFolder get_SubFolderByID([In] int AFolderID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDMSFolder FindSubFolderByID([In] int AFolderID);
        [DispId(14)]
        IDMSFolder ParentFolder { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        IDMSFieldInfo get_DMSFieldInfoByID([In] int AFieldID);
        /// <summary>
        /// Takes no name or type, so callers set properties such as DisplayName on the returned
        /// folder afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDMSFolder AddSubFolder();
        [DispId(17)]
        IDMSDocuments Documents { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        [DispId(18)]
        bool IsPasswordProtected { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// The bool return is the result value after HRESULT conversion, and in a COM interface it
        /// is marshaled by default as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Unlock([In] [MarshalAs(UnmanagedType.BStr)] string APassword);
        [DispId(21)]
        bool IsLocked { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// Both passwords are passed as BSTRs, and the outcome comes back as a bool rather than as
        /// an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool ChangePassword([In] [MarshalAs(UnmanagedType.BStr)] string OldPassword, [In] [MarshalAs(UnmanagedType.BStr)] string NewPassword);
        /// <summary>
        /// The second argument is a plain bool flag that goes with the category name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AddCategory([In] [MarshalAs(UnmanagedType.BStr)] string ACategoryName, [In] bool CreateCategory);
        [DispId(23)]
        string Categories { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; }
        /// <summary>
        /// A raw int, kept separate from the FolderTypes-typed FolderType property above.
        /// </summary>
        [DispId(24)]
        int ExtFolderType { [MethodImpl(MethodImplOptions.InternalCall)]
            get; [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set; }
        [DispId(25)]
        IDMSFolderIssues Issues { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool UnlockEx([In] [MarshalAs(UnmanagedType.BStr)] string APassword);
        /// <summary>
        /// Takes a path string rather than an ID and returns the folder as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDMSFolder ForceSubFolder([In] [MarshalAs(UnmanagedType.BStr)] string folderPath);
    }

    /// <summary>
    /// A read-only list: Count bounds the Index passed to GetFolderID, which returns one integer ID
    /// per position.
    /// </summary>
    [Guid("84964549-F2C1-4BF9-9FD5-886A4E8717BB")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMSFolderIDList
    {
        [DispId(3)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetFolderID([In] int Index);
    }

    /// <summary>
    /// Read-only record of one folder issue; none of its properties has a setter.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("44E5640F-932F-4071-9BD6-98A9F0995F56")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMSFolderIssue
    {
        [DispId(1)]
        string IssueDesc { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; }
        /// <summary>
        /// DateTime values on this interface cross COM as OLE DATE values.
        /// </summary>
        [DispId(2)]
        DateTime IssueDate { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(3)]
        string ResolutionDesc { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get; }
        [DispId(4)]
        DateTime ResolutionDate { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(5)]
        bool Resolved { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        [DispId(6)]
        int IssueID { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
    }

    /// <summary>
    /// Reached through IDMSFolder.Issues; IssueCount bounds the Issue indexer.
    /// </summary>
    [ComImport]
    [Guid("3B4DD3C9-EB42-43E6-BE50-2A058534B9D0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDMSFolderIssues
    {
        [DispId(1)]
        int IssueCount { [MethodImpl(MethodImplOptions.InternalCall)]
            get; }
        /// <summary>
        /// The indexer appears to COM under the name Issue, matching the IndexerName attribute.
        /// </summary>
        [DispId(2)]
        [IndexerName("Issue")]
        IDMSFolderIssue this[[In] int indx] { [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; }
    }

    /// <summary>
    /// The values come from declaration order, so NonClient is 0, Client is 1 and Template is 2.
    /// </summary>
    [Guid("0CED73BB-C434-45DF-9E5F-209BE391668F")]
    public enum LORRILIADocumentInfoType
    {
        NonClient,
        Client,
        Template
    }

    /// <summary>
    /// The values are numbered from 0 in declaration order, so Business is 2.
    /// </summary>
    [Guid("D1A5658F-7422-454A-9F53-7257D5EA5573")]
    public enum LORRILIAExtFolderTypes
    {
        Generic,
        Individual,
        Business
    }

    /// <summary>
    /// The numbering follows declaration order from 0, so LORRILIAClientName is 0 and LSCGUID is 9. New
    /// members must go at the end to keep the existing values.
    /// </summary>
    [Guid("26457747-75FA-4EFA-BF40-01AAF8CEF2E9")]
    public enum LORRILIAFieldInfoTypes
    {
        LORRILIAClientName,
        LORRILIAClientID,
        LORRILIATaxID,
        LORRILIAFax1,
        LORRILIAFax2,
        LORRILIAEmail1,
        LORRILIAEmail2,
        LORRILIAPhone1,
        LORRILIAPhone2,
        LSCGUID
    }
}
