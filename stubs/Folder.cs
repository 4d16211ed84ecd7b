// Stand-in for the native document server's folders, their fields, categories and issues
// (see README).
using System;
using System.Collections.Generic;
using System.Linq;
using DMSAPI;

namespace DMSServer
{
    public class Folder : IDMSFolder
    {
        internal readonly Store Store;
        private readonly List<Folder> subFolders = new List<Folder>();
        private readonly FieldInfo[] fields;
        internal readonly CategoryList CategoryList;
        private readonly FolderIssues issues = new FolderIssues();
        internal readonly Documents SavedDocuments;
        private List<Folder> savedIn;
        private string password = "";

        internal Folder(DMSApplication application, Store store, FolderTypes folderType, int parentRecordID)
        {
            Store = store;
            DMSApplication = application;
            FolderType = folderType;
            ParentRecordID = parentRecordID;
            RecordID = store.NextID();
            store.Folders.Add(this);
            CategoryList = new CategoryList(store);
            SavedDocuments = new Documents(this);
            fields = Enum.GetValues(typeof(LORRILIAFieldInfoTypes)).Cast<LORRILIAFieldInfoTypes>()
                .Select(t => new FieldInfo(this, (int)t, t.ToString())).ToArray();
        }

        public DMSApplication DMSApplication { get; }
        public string DisplayName { get; set; }
        public int RecordID { get; }
        public int ParentRecordID { get; set; }
        public FolderTypes FolderType { get; set; }
        public int ExtFolderType { get; set; }
        public int SubFolderCount => subFolders.Count;
        public IDMSFolder this[int indx] => subFolders[indx];
        public IDMSFolder ParentFolder => ParentRecordID == 0 ? null : Store.Find(ParentRecordID);
        public IDMSFolder RootFolder => ParentFolder == null ? this : ParentFolder.RootFolder;
        public int DMSFieldInfoCount => fields.Length;
        public bool IsPasswordProtected => password != "";
        public bool IsLocked { get; private set; }
        public string Categories => CategoryList.ToString();
        public IDMSFolderIssues Issues => issues;

        public IDMSDocuments Documents
        {
            get
            {
                if (IsLocked)
                    throw new UnauthorizedAccessException("The folder is locked.");
                return SavedDocuments;
            }
        }

        /// <summary>
        /// Puts the folder under the folder whose RecordID is ParentRecordID (0: among the root
        /// folders), taking it from where it was.
        /// </summary>
        public void Save()
        {
            savedIn?.Remove(this);
            savedIn = ParentRecordID == 0 ? Store.RootFolders : Store.Find(ParentRecordID).subFolders;
            savedIn.Add(this);
        }

        public IDMSFieldInfo get_DMSFieldInfo(int indx)
        {
            return fields[indx];
        }

        public IDMSFolder get_SubFolderByID(int AFolderID)
        {
            return subFolders.Find(f => f.RecordID == AFolderID);
        }

        public IDMSFolder FindSubFolderByID(int AFolderID)
        {
            return get_SubFolderByID(AFolderID) ?? subFolders.Select(f => f.FindSubFolderByID(AFolderID)).FirstOrDefault(f => f != null);
        }

        public IDMSFieldInfo get_DMSFieldInfoByID(int AFieldID)
        {
            return fields.FirstOrDefault(f => f.ID == AFieldID);
        }

        public IDMSFolder AddSubFolder()
        {
            return new Folder(DMSApplication, Store, FolderTypes.SubFolder, RecordID);
        }

        public bool Unlock(string APassword)
        {
            if (!IsPasswordProtected || APassword != password)
                return false;
            IsLocked = false;
            return true;
        }

        public bool ChangePassword(string OldPassword, string NewPassword)
        {
            if ((OldPassword ?? "") != password)
                return false;
            password = NewPassword ?? "";
            IsLocked = IsPasswordProtected;
            return true;
        }

        public void AddCategory(string ACategoryName, bool CreateCategory)
        {
            CategoryList.Add(ACategoryName, CreateCategory);
        }

        /// <summary>
        /// Opens this folder and each folder below it that has this password.
        /// </summary>
        public bool UnlockEx(string APassword)
        {
            bool opened = Unlock(APassword);
            foreach (Folder subFolder in subFolders)
                opened |= subFolder.UnlockEx(APassword);
            return opened;
        }

        public IDMSFolder ForceSubFolder(string folderPath)
        {
            Folder folder = this;
            foreach (string name in folderPath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Folder next = folder.subFolders.Find(f => f.DisplayName == name);
                if (next == null)
                {
                    next = (Folder)folder.AddSubFolder();
                    next.DisplayName = name;
                    next.Save();
                }
                folder = next;
            }
            return folder;
        }

        /// <summary>
        /// The host's part: raises an issue on this folder and answers its IssueID.
        /// </summary>
        public int RaiseIssue(string description)
        {
            var issue = new FolderIssue { IssueID = Store.NextID(), IssueDesc = description, IssueDate = DateTime.Now };
            issues.Items.Add(issue);
            return issue.IssueID;
        }

        /// <summary>
        /// The host's part: resolves the issue with this IssueID.
        /// </summary>
        public void ResolveIssue(int issueID, string resolution)
        {
            FolderIssue issue = issues.Items.Find(i => i.IssueID == issueID);
            issue.ResolutionDesc = resolution;
            issue.ResolutionDate = DateTime.Now;
            issue.Resolved = true;
        }

        internal bool Holds(string fieldName, string value)
        {
            object held = fields.FirstOrDefault(f => f.Name == fieldName)?.Value;
            return held != null && held.ToString() == value;
        }

        internal IEnumerable<Document> AllDocuments()
        {
            return SavedDocuments.Saved.Concat(subFolders.SelectMany(f => f.AllDocuments()));
        }
    }

    internal class FieldInfo : IDMSFieldInfo
    {
        public FieldInfo(IDMSFolder folder, int id, string name)
        {
            Folder = folder;
            ID = id;
            Name = name;
        }

        public string Name { get; }
        public string Caption => Name;
        public object Value { get; set; }
        public int ID { get; }
        public IDMSFolder Folder { get; }
    }

    internal class FolderIssue : IDMSFolderIssue
    {
        public string IssueDesc { get; set; }
        public DateTime IssueDate { get; set; }
        public string ResolutionDesc { get; set; }
        public DateTime ResolutionDate { get; set; }
        public bool Resolved { get; set; }
        public int IssueID { get; set; }
    }

    internal class FolderIssues : IDMSFolderIssues
    {
        public readonly List<FolderIssue> Items = new List<FolderIssue>();

        public int IssueCount => Items.Count;
        public IDMSFolderIssue this[int indx] => Items[indx];
    }

    /// <summary>
    /// The category names of a folder or document; the store keeps the names it knows.
    /// </summary>
    internal class CategoryList : IDMSCategories
    {
        private readonly Store store;
        private readonly List<string> names = new List<string>();

        public CategoryList(Store store)
        {
            this.store = store;
        }

        public int Count => names.Count;
        public IDMSCategory this[int indx] => new Category(names[indx]);

        public void Add(string name, bool create)
        {
            if (create)
                store.KnownCategories.Add(name);
            if (store.KnownCategories.Contains(name) && !names.Contains(name))
                names.Add(name);
        }

        public override string ToString()
        {
            return string.Join(",", names);
        }
    }

    internal class Category : IDMSCategory
    {
        public Category(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
