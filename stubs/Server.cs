// Stand-in for the native document server (see README): the host's part that registers the
// COM class factory with the ole32 stand-in, and the in-memory stores that its objects share.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DMSAPI;

namespace DMSServer
{
    public static class Server
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        private delegate int ClassFactory(ref Guid clsid, ref Guid iid, out IntPtr ppv);

        [DllImport("libole32.so")]
        private static extern void RegisterClassFactory(ClassFactory factory);

        private static ClassFactory factory;

        /// <summary>
        /// Registers the server, as installing a COM server does on Windows: from then on
        /// new DMSApplication() creates a stand-in application.
        /// </summary>
        public static void Register()
        {
            if (factory != null)
                return;
            factory = CreateInstance;
            RegisterClassFactory(factory);
        }

        /// <summary>
        /// The host's part: nothing in DMSAPI creates a document saver.
        /// </summary>
        public static IDMSDocumentSaver CreateDocumentSaver(string storeName)
        {
            return new DocumentSaver(Store.Open(storeName));
        }

        private static int CreateInstance(ref Guid clsid, ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            if (clsid != typeof(DMSApplicationClass).GUID)
                return REGDB_E_CLASSNOTREG;
            IntPtr unknown = Marshal.GetIUnknownForObject(new Application());
            int hr = Marshal.QueryInterface(unknown, ref iid, out ppv);
            Marshal.Release(unknown);
            return hr;
        }
    }

    /// <summary>
    /// One named in-memory store: its folders, the category names it knows and its record IDs.
    /// </summary>
    internal class Store
    {
        private static readonly Dictionary<string, Store> stores = new Dictionary<string, Store>();
        private int lastID;

        public readonly List<Folder> Folders = new List<Folder>();
        public readonly List<Folder> RootFolders = new List<Folder>();
        public readonly HashSet<string> KnownCategories = new HashSet<string>();

        public static Store Open(string name)
        {
            lock (stores)
            {
                Store store;
                if (!stores.TryGetValue(name ?? "", out store))
                    stores[name ?? ""] = store = new Store();
                return store;
            }
        }

        public int NextID()
        {
            return ++lastID;
        }

        public Folder Find(int recordID)
        {
            return Folders.Find(f => f.RecordID == recordID);
        }
    }
}
