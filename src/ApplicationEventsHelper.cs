/*
 * Declares COM interop bindings for a document-management component. These are the
 * DMSApplicationClass coclass and its IDMSApplication interface, plus interfaces for categories,
 * documents, document info, a document saver, document lists and field info, and two enums. Calls
 * to the extern InternalCall members are forwarded by the runtime to the wrapped COM object
 * through vtable slots, in declaration order. Strings cross as BSTRs and object values as
 * VARIANTs. On the event side, IDMSApplicationEvents is paired with
 * IDMSApplicationEvents_EventProvider, which holds the COM object as a connection point container
 * and looks up a connection point in Init. On Dispose or finalization, the provider unadvises
 * every recorded sink cookie and releases that connection point.
 */
namespace DMSAPI
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Collections;

  #region ApplicationEventsHelper Class

  /// <summary>
  /// Sink object with no generated class interface, hidden from the type library; it implements the
  /// empty events interface and carries one advise cookie.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None),
   TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class IDMSApplicationEvents_SinkHelper : IDMSApplicationEvents
  {
    /// <summary>
    /// Cookie that Cleanup passes to Unadvise for this sink; it stays 0 until something assigns it.
    /// </summary>
    public int m_dwCookie;

    internal IDMSApplicationEvents_SinkHelper()
    {
      m_dwCookie = 0;
    }
  }

  #endregion ApplicationEventsHelper Class

  #region ApplicationEventsProvider Class

  internal sealed partial class IDMSApplicationEvents_EventProvider : IDMSApplicationEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor from the RCW; Init queries it for the events connection point.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Sink helpers whose cookies Cleanup unadvises. The list is created in Init, and Cleanup reads
    /// it only after its connection point check.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Null before Init and again after Cleanup; Cleanup uses that null as its guard.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Resolves the connection point for the events interface and starts an empty sink list; the
    /// constructor does not call it.
    /// </summary>
    private void Init()
    {
      // Guid(byte[]) needs exactly 16 bytes and throws ArgumentException for any other length.
      Guid eventsIid = new Guid(new byte[]{
                                     //IID=BA89BC2B-9C84-49A0-B218-59BA7848551A
                                     0x2b,0xbc,0x89,0xba,0x84,0x9c,0xa0,0x49,0xb2,0x18,0x59,
                                     0xba,0x78,0x48,0x55,0x1a
                                     });
      // The IConnectionPointContainer signature takes the IID by ref. A failing HRESULT from the
      // container, such as no matching point, surfaces as a COMException.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out this.m_ConnectionPoint);
      m_aEventSinkHelpers = new ArrayList();
    }

    public IDMSApplicationEvents_EventProvider(Object RCWObject)
    {
      // Casting an RCW to a COM interface performs QueryInterface; an object without
      // IConnectionPointContainer throws InvalidCastException here.
      this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(RCWObject));
    }

    public void Dispose()
    {
      // Cleanup runs first, so the sinks are unadvised before the finalizer is suppressed.
      this.Cleanup();
      // Keeps the finalizer from calling Cleanup a second time; a repeat call would return early
      // anyway, since Cleanup nulls the connection point.
      GC.SuppressFinalize(this);
    }
  }

  internal sealed partial class IDMSApplicationEvents_EventProvider
  {
    /// <summary>
    /// Runs the cleanup when Dispose never did.
    /// </summary>
    ~IDMSApplicationEvents_EventProvider()
    {
      this.Cleanup();
    }

    /// <summary>
    /// Unadvises every sink helper's cookie and releases the connection point that Init found.
    /// Where Init never ran there is no connection point and nothing to release.
    /// </summary>
    private void Cleanup()
    {
      if (m_ConnectionPoint == null)
        return;
      // Each element is cast to the sink helper type, so an element of any other type would throw
      // InvalidCastException mid-loop and leave the connection point unreleased.
      foreach (IDMSApplicationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
      // ReleaseComObject lowers the RCW reference count for the connection point once the cookies
      // are unadvised.
      Marshal.ReleaseComObject(m_ConnectionPoint);
      // With the field null, a later Cleanup from a second Dispose or the finalizer stops at the
      // guard instead of unadvising twice.
      m_ConnectionPoint = null;
    }
  }

  #endregion ApplicationEventsProvider Class

  #region ApplicationClass Class

  /// <summary>
  /// DMSApplication Class
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("5AE8BAA5-BECF-46C2-82B5-5BC51E879927"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("DMSAPI.IDMSApplicationEvents\0\0")]
  public class DMSApplicationClass : IDMSApplication, DMSApplication, IDMSApplicationEvents_Event
  {

    /// <summary>
    /// InternalCall extern members have no managed body; the runtime dispatches them to the COM
    /// object. An Interface return comes back wrapped in an RCW.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDMSFolder CreateFolder( );

    // void InitializeDMS(string Value);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void InitializeDMS([MarshalAs(UnmanagedType.BStr), In] string Value);

    // bool UnlockData(string APassword);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool UnlockData([MarshalAs(UnmanagedType.BStr), In] string APassword);

    // Variant GetDMSFolders();
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern object GetDMSFolders();

    // IDMSFolder FindRootFolder(string AKey, string AValue);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDMSFolder FindRootFolder([MarshalAs(UnmanagedType.BStr), In] string AKey, [MarshalAs(UnmanagedType.BStr), In] string AValue);
    /// <summary>
    /// SpecialName plus the get_ prefix form an indexed property accessor that C# cannot declare
    /// directly. It maps position indx to a root folder ID, which get_RootFolderByID can then turn
    /// into a folder.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern int get_RootFolderID([In] int indx);

    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    public virtual extern IDMSFolder get_RootFolderByID([In] int AFolderID);
    // bool UnlockDataEx(string Data, string Key, bool PromptForPassword);
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool UnlockDataEx([MarshalAs(UnmanagedType.BStr), In] string Data, [MarshalAs(UnmanagedType.BStr), In] string Key, [In] bool PromptForPassword);

    // Variant BrowseForDocuments(int RootFolderID, string Filter, bool DisableMultiSelect);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object BrowseForDocuments([In] int RootFolderID, [MarshalAs(UnmanagedType.BStr), In] string Filter, [In] bool DisableMultiSelect);

    // Variant BrowseForClientsDocuments(int RootFolderID, string Filter, bool DisableMultiSelect);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object BrowseForClientsDocuments([In] int RootFolderID, [MarshalAs(UnmanagedType.BStr), In] string Filter, [In] bool DisableMultiSelect);

    /// <summary>
    /// Unlike FindRootFolder, which returns one IDMSFolder, this returns an IDMSFolderIDList for
    /// the same key and value pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IDMSFolderIDList FindRootFolders([MarshalAs(UnmanagedType.BStr), In] string AKey, [MarshalAs(UnmanagedType.BStr), In] string AValue);
  }




  #endregion ApplicationClass Class

  #region Constants

  /// <summary>
  /// The Guid gives the enum its type library identity. Values follow implicitly: SubFolder 0,
  /// GenericFolder 1, ClientFolder 2. Reordering members would change the numbers the COM side
  /// sees.
  /// </summary>
  [Guid("E1053B85-0BB9-4676-83B3-1F1150734C6B")]
  public enum FolderTypes
  {
    SubFolder = 0x0,
    GenericFolder,
    ClientFolder
  }

  #endregion Constants

  #region Constants

  /// <summary>
  /// Implicit numbering from 0 gives dtPDF 1, dtGraphic 2, dtWord 3, dtExcel 4 and dtMID 5.
  /// </summary>
  [Guid("13D837F8-5569-4007-8FF1-5302E2507257")]
  public enum DocumentTypes
  {
    dtUnknown = 0x0,
    dtPDF,
    dtGraphic,
    dtWord,
    dtExcel,
    dtMID
  }

  #endregion Constants

  #region IDMSApplication Interface

  /// <summary>
  /// An IUnknown-based interface is called through vtable slots after the three IUnknown methods.
  /// Member order here must match the COM interface, and DMSApplicationClass repeats the same
  /// order.
  /// </summary>
  [ComImport, Guid("926EAC9D-FAB8-49C6-ACF3-4214AF0EF062"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSApplication
  {

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDMSFolder CreateFolder();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void InitializeDMS([MarshalAs(UnmanagedType.BStr), In] string Value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool UnlockData([MarshalAs(UnmanagedType.BStr), In] string APassword);

    /// <summary>
    /// A Struct-marshaled object return is a VARIANT, converted to whatever managed type the
    /// variant holds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object GetDMSFolders();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDMSFolder FindRootFolder([MarshalAs(UnmanagedType.BStr), In] string AKey, [MarshalAs(UnmanagedType.BStr), In] string AValue);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    int get_RootFolderID([In] int indx);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [SpecialName]
    IDMSFolder get_RootFolderByID([In] int AFolderID);

    /// <summary>
    /// A bool in a COM interface signature marshals by default as a VARIANT_BOOL.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool UnlockDataEx([MarshalAs(UnmanagedType.BStr), In] string Data, [MarshalAs(UnmanagedType.BStr), In] string Key, [In] bool PromptForPassword);

    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    object BrowseForDocuments([In] int RootFolderID, [MarshalAs(UnmanagedType.BStr), In] string Filter, [In] bool DisableMultiSelect);

    /// <summary>
    /// Same parameters and VARIANT result as BrowseForDocuments, on a separate vtable slot that
    /// follows it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    object BrowseForClientsDocuments([In] int RootFolderID, [MarshalAs(UnmanagedType.BStr), In] string Filter, [In] bool DisableMultiSelect);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDMSFolderIDList FindRootFolders([MarshalAs(UnmanagedType.BStr), In] string AKey, [MarshalAs(UnmanagedType.BStr), In] string AValue);
  }

  #endregion IDMSApplication Interface

  #region DMSApplication Interface

  /// <summary>
  /// The coclass interface: new DMSApplication() creates a DMSApplicationClass.
  /// </summary>
  [ComImport, Guid("926EAC9D-FAB8-49C6-ACF3-4214AF0EF062"), CoClass(typeof(DMSApplicationClass))]
  public interface DMSApplication : IDMSApplication, IDMSApplicationEvents_Event
  {
  }

  #endregion DMSApplication Interface

  #region IDMSApplicationEvents Interface

  /// <summary>
  /// The application's event source interface, the one Init looks up. It has no members.
  /// </summary>
  [ComImport, Guid("BA89BC2B-9C84-49A0-B218-59BA7848551A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSApplicationEvents
  {
  }

  #endregion IDMSApplicationEvents Interface

  #region IDMSApplicationEvents_Event Interface

  /// <summary>
  /// ComEventInterface names the source interface and the provider type the runtime uses to
  /// implement this interface's event accessors.
  /// </summary>
  [ComEventInterface(typeof(IDMSApplicationEvents), typeof(IDMSApplicationEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
  public interface IDMSApplicationEvents_Event
  {
  }

  #endregion IDMSApplicationEvents_Event Interface

  #region IDMSCategories Interface

  [ComImport, Guid("F3465120-3CB0-4398-AE20-3480CC24F07C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSCategories
  {

    /// <summary>
    /// Read-only item count for the indexer below.
    /// </summary>
    [DispId(1)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// IndexerName exposes the indexer in metadata as a property named Category rather than Item.
    /// </summary>
    [IndexerName("Category")]
    [DispId(2)]
    IDMSCategory this[[In] int indx]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  #endregion IDMSCategories Interface

  #region IDMSCategory Interface

  [ComImport, Guid("B9385E80-039A-4F0F-9D11-E05FB758E7C7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSCategory
  {

    [DispId(1)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  #endregion IDMSCategory Interface

  #region IDMSDocument Interface

  /// <summary>
  /// IDMSDocument is a document record: its Name and DocType can be changed, and its RecordID and
  /// FolderID are read-only.
  /// </summary>
  [ComImport, Guid("42D45027-36A2-4D0B-AF8C-63037A748EA7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSDocument
  {

    [DispId(1)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.BStr), In]
      set;
    }

    /// <summary>
    /// Read-only and assigned on the COM side; this interface gives no way to set it.
    /// </summary>
    [DispId(2)]
    int RecordID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(3)]
    int DocType
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(4)]
    int FolderID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Read-only VARIANT holding the document content in whatever form the COM side supplies.
    /// </summary>
    [DispId(5)]
    object DataStream
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Save has no DispId, unlike its neighbours. Its call position comes from its place between
    /// DataStream and Documents, so it must stay there.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Save();

    [DispId(7)]
    IDMSDocuments Documents
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string AFileName, [MarshalAs(UnmanagedType.BStr), In] string AFileNameOverride);

    /// <summary>
    /// AValue crosses as a VARIANT, and AFileName is passed alongside it as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromVariant([MarshalAs(UnmanagedType.Struct), In] object AValue, [MarshalAs(UnmanagedType.BStr), In] string AFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void AddCategory([MarshalAs(UnmanagedType.BStr), In] string CategoryName, [In] bool CreateCategory);

    /// <summary>
    /// A BSTR here, whereas IDMSDocumentInfo.Categories returns an IDMSCategories collection.
    /// </summary>
    [DispId(12)]
    string Categories
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }

    /// <summary>
    /// Returns a bool result from the COM side; no exception is implied by a false value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool Launch();
  }

  #endregion IDMSDocument Interface

  #region IDMSDocumentInfo Interface

  /// <summary>
  /// IDMSDocumentInfo is read-only: every member has only a getter.
  /// </summary>
  [ComImport, Guid("514A3737-462A-41C8-AEB6-C9CA5CFF8140"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSDocumentInfo
  {

    [DispId(1)]
    string DocumentName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(2)]
    string Path
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// A collection that supports Count and indexed access to IDMSCategory items.
    /// </summary>
    [DispId(3)]
    IDMSCategories Categories
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(4)]
    string RootFolderName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(5)]
    string RootFolderKey
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(7)]
    int RootFolderID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(8)]
    bool UserSelectedDifferentRootFolder
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  #endregion IDMSDocumentInfo Interface

  #region IDMSDocumentSaver Interface

  /// <summary>
  /// The DispIds run 6, 7, 4 in declaration order. For this IUnknown interface the declaration
  /// order, not the DispId order, decides which slot is called.
  /// </summary>
  [ComImport, Guid("47D017D7-092C-40F4-A9A5-2E1D47C1D340"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSDocumentSaver
  {

    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadFromFile([MarshalAs(UnmanagedType.BStr), In] string AFileName);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool SaveDocument();

    /// <summary>
    /// Read/write VARIANT; the getter and setter both marshal it as a Struct.
    /// </summary>
    [DispId(6)]
    object FileList
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.Struct), In]
      set;
    }

    [DispId(7)]
    bool ShowFilename
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In]
      set;
    }

    [DispId(4)]
    string SaveDocumentName
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.BStr), In]
      set;
    }

    /// <summary>
    /// DocInfoType is passed as LORRILIADocumentInfoType and ClientInfo as a VARIANT; the result
    /// comes back wrapped in an RCW.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    IDMSDocumentInfo GetDocumentInfo([In] LORRILIADocumentInfoType DocInfoType, [MarshalAs(UnmanagedType.Struct), In] object ClientInfo);
  }

  #endregion IDMSDocumentSaver Interface

  #region IDMSDocuments Interface

  [ComImport, Guid("A42581AF-89D2-4F3A-AB99-3BE8FFF3D150"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSDocuments
  {

    /// <summary>
    /// Read-only count for the Document indexer.
    /// </summary>
    [DispId(1)]
    int DocumentCount
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Exposed in metadata as a property named Document; it looks up a document by position indx.
    /// </summary>
    [IndexerName("Document")]
    [DispId(2)]
    IDMSDocument this[[In] int indx]
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Adds a document under the given name and returns the new IDMSDocument.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDMSDocument AddDocument([MarshalAs(UnmanagedType.BStr), In] string ADocName);

    [DispId(4)]
    IDMSFolder Folder
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Looks up a document by ADocumentID rather than by position, in the same get_ accessor form
    /// as get_RootFolderByID.
    /// </summary>
    [SpecialName]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    IDMSDocument get_DocumentByID([In] int ADocumentID);
  }

  #endregion IDMSDocuments Interface

  #region IDMSFieldInfo Interface

  /// <summary>
  /// IDMSFieldInfo is a named field with a caption and an ID; its Value can be changed, and it
  /// links back to its folder.
  /// </summary>
  [ComImport, Guid("51851FCE-8837-43D0-A190-12D4B7EAE051"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
  public interface IDMSFieldInfo
  {

    [DispId(1)]
    string Name
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [DispId(2)]
    string Caption
    {
      [return: MarshalAs(UnmanagedType.BStr)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Read/write VARIANT, so both directions accept any variant-compatible managed value.
    /// </summary>
    [DispId(3)]
    object Value
    {
      [return: MarshalAs(UnmanagedType.Struct)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: MarshalAs(UnmanagedType.Struct), In]
      set;
    }

    [DispId(4)]
    int ID
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Returns the owning folder as an RCW.
    /// </summary>
    [DispId(5)]
    IDMSFolder Folder
    {
      [return: MarshalAs(UnmanagedType.Interface)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }
  }

  #endregion IDMSFieldInfo Interface
}
