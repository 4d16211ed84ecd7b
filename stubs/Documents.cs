// Stand-in for the native document server's documents (see README). Launch has no program to
// open a document with here, so it writes the content to the temp folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DMSAPI;

namespace DMSServer
{
    /// <summary>
    /// The documents of a folder, or the attachments of a document.
    /// </summary>
    internal class Documents : IDMSDocuments
    {
        private readonly Folder folder;

        public readonly List<Document> Saved = new List<Document>();

        public Documents(Folder folder)
        {
            this.folder = folder;
        }

        public int DocumentCount => Saved.Count;
        public IDMSDocument this[int indx] => Saved[indx];
        public IDMSFolder Folder => folder;

        public IDMSDocument AddDocument(string ADocName)
        {
            return new Document(this, folder, ADocName);
        }

        public IDMSDocument get_DocumentByID(int ADocumentID)
        {
            return Saved.Find(d => d.RecordID == ADocumentID);
        }
    }

    internal class Document : IDMSDocument
    {
        private readonly Documents owner;
        private readonly CategoryList categories;
        private byte[] content;

        public Document(Documents owner, Folder folder, string name)
        {
            this.owner = owner;
            Name = name;
            FolderID = folder.RecordID;
            RecordID = folder.Store.NextID();
            categories = new CategoryList(folder.Store);
            Documents = new Documents(folder);
        }

        public string Name { get; set; }
        public int RecordID { get; }
        public int DocType { get; set; }
        public int FolderID { get; }
        public object DataStream => content;
        public IDMSDocuments Documents { get; }
        public string Categories => categories.ToString();

        public void Save()
        {
            if (!owner.Saved.Contains(this))
                owner.Saved.Add(this);
        }

        public void LoadFromFile(string AFileName, string AFileNameOverride)
        {
            content = File.ReadAllBytes(AFileName);
            Name = string.IsNullOrEmpty(AFileNameOverride) ? Path.GetFileName(AFileName) : AFileNameOverride;
            DocType = (int)TypeOf(AFileName);
        }

        public void LoadFromVariant(object AValue, string AFileName)
        {
            content = AValue as byte[] ?? Encoding.UTF8.GetBytes((string)AValue);
            Name = AFileName;
            DocType = (int)TypeOf(AFileName);
        }

        public void AddCategory(string CategoryName, bool CreateCategory)
        {
            categories.Add(CategoryName, CreateCategory);
        }

        public bool Launch()
        {
            if (content == null)
                return false;
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), Name), content);
            return true;
        }

        private static DocumentTypes TypeOf(string fileName)
        {
            switch (Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant())
            {
                case "pdf":
                    return DocumentTypes.dtPDF;
                case "bmp": case "gif": case "jpg": case "jpeg": case "png": case "tif": case "tiff":
                    return DocumentTypes.dtGraphic;
                case "doc": case "docx": case "rtf":
                    return DocumentTypes.dtWord;
                case "xls": case "xlsx": case "csv":
                    return DocumentTypes.dtExcel;
                default:
                    return DocumentTypes.dtUnknown;
            }
        }
    }
}
