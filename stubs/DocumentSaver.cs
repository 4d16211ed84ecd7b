// Stand-in for the native document server's document saver (see README). It has no dialog:
// GetDocumentInfo picks the root folder itself.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DMSAPI;

namespace DMSServer
{
    internal class DocumentSaver : IDMSDocumentSaver
    {
        private readonly Store store;
        private List<string> files = new List<string>();
        private Folder picked;

        public DocumentSaver(Store store)
        {
            this.store = store;
        }

        public object FileList
        {
            get { return files.ToArray(); }
            set { files = ((string[])value).ToList(); }
        }

        public bool ShowFilename { get; set; }
        public string SaveDocumentName { get; set; }

        public void LoadFromFile(string AFileName)
        {
            files.Add(AFileName);
        }

        public bool SaveDocument()
        {
            if (picked == null || files.Count == 0)
                return false;
            foreach (string file in files)
            {
                IDMSDocument document = picked.SavedDocuments.AddDocument(null);
                document.LoadFromFile(file, null);
                document.Save();
            }
            return true;
        }

        /// <summary>
        /// For Client, the client root folder whose client-ID field holds ClientInfo; otherwise the
        /// first generic root folder.
        /// </summary>
        public IDMSDocumentInfo GetDocumentInfo(LORRILIADocumentInfoType DocInfoType, object ClientInfo)
        {
            string clientID = LORRILIAFieldInfoTypes.LORRILIAClientID.ToString();
            picked = DocInfoType == LORRILIADocumentInfoType.Client
                ? store.RootFolders.Find(f => f.FolderType == FolderTypes.ClientFolder && f.Holds(clientID, ClientInfo?.ToString()))
                : store.RootFolders.Find(f => f.FolderType == FolderTypes.GenericFolder);
            if (picked == null)
                return null;
            return new DocumentInfo
            {
                DocumentName = SaveDocumentName ?? Path.GetFileName(files.FirstOrDefault()),
                Path = files.FirstOrDefault(),
                Categories = picked.CategoryList,
                RootFolderName = picked.DisplayName,
                RootFolderKey = picked.get_DMSFieldInfoByID((int)LORRILIAFieldInfoTypes.LORRILIAClientID).Value?.ToString(),
                RootFolderID = picked.RecordID
            };
        }
    }

    internal class DocumentInfo : IDMSDocumentInfo
    {
        public string DocumentName { get; set; }
        public string Path { get; set; }
        public IDMSCategories Categories { get; set; }
        public string RootFolderName { get; set; }
        public string RootFolderKey { get; set; }
        public int RootFolderID { get; set; }
        public bool UserSelectedDifferentRootFolder => false;
    }
}
