// Stand-in for the native document server's application object (see README). It has no
// dialogs: the Browse calls answer the matching documents.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DMSAPI;

namespace DMSServer
{
    public class Application : DMSApplication
    {
        private Store store;

        public IDMSFolder CreateFolder()
        {
            return new Folder(this, store, FolderTypes.GenericFolder, 0);
        }

        public void InitializeDMS(string Value)
        {
            store = Store.Open(Value);
        }

        public bool UnlockData(string APassword)
        {
            return Unlock(store.Folders, APassword);
        }

        public object GetDMSFolders()
        {
            return store.RootFolders.Select(f => f.RecordID).ToArray();
        }

        public IDMSFolder FindRootFolder(string AKey, string AValue)
        {
            return store.RootFolders.Find(f => f.Holds(AKey, AValue));
        }

        public int get_RootFolderID(int indx)
        {
            return store.RootFolders[indx].RecordID;
        }

        public IDMSFolder get_RootFolderByID(int AFolderID)
        {
            return store.RootFolders.Find(f => f.RecordID == AFolderID);
        }

        /// <summary>
        /// There is no password dialog here, so PromptForPassword changes nothing.
        /// </summary>
        public bool UnlockDataEx(string Data, string Key, bool PromptForPassword)
        {
            return Unlock(store.Folders.Where(f => f.DisplayName == Data), Key);
        }

        public object BrowseForDocuments(int RootFolderID, string Filter, bool DisableMultiSelect)
        {
            var root = (Folder)get_RootFolderByID(RootFolderID);
            if (root == null)
                return null;
            string wildcards = string.IsNullOrEmpty(Filter) ? "*" : Filter;
            var pattern = new Regex("^" + Regex.Escape(wildcards).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            int[] found = root.AllDocuments().Where(d => pattern.IsMatch(d.Name ?? "")).Select(d => d.RecordID).ToArray();
            if (found.Length == 0)
                return null;
            return DisableMultiSelect ? found.Take(1).ToArray() : found;
        }

        public object BrowseForClientsDocuments(int RootFolderID, string Filter, bool DisableMultiSelect)
        {
            IDMSFolder root = get_RootFolderByID(RootFolderID);
            if (root == null || root.FolderType != FolderTypes.ClientFolder)
                return null;
            return BrowseForDocuments(RootFolderID, Filter, DisableMultiSelect);
        }

        public IDMSFolderIDList FindRootFolders(string AKey, string AValue)
        {
            return new FolderIDList(store.RootFolders.Where(f => f.Holds(AKey, AValue)).Select(f => f.RecordID).ToList());
        }

        private static bool Unlock(IEnumerable<Folder> folders, string password)
        {
            bool opened = false;
            foreach (Folder folder in folders.Where(f => f.IsLocked))
                opened |= folder.Unlock(password);
            return opened;
        }
    }

    internal class FolderIDList : IDMSFolderIDList
    {
        private readonly List<int> ids;

        public FolderIDList(List<int> ids)
        {
            this.ids = ids;
        }

        public int Count => ids.Count;

        public int GetFolderID(int Index)
        {
            return ids[Index];
        }
    }
}
