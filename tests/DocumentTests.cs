/*
 * xUnit tests for documents: loading from files and variants, document types taken from
 * extensions, attachments, categories, Launch, wildcard browsing and the document saver. Each test
 * opens its own named store through FolderTests.Open and builds root folders with SavedRoot, both
 * imported by the static using. Stores live for the whole process and are keyed by name, so
 * distinct names keep the tests from seeing each other's folders.
 */
using System;
using System.IO;
using System.Text;
using DMSAPI;
using DMSServer;
using Xunit;
using static DMSAPI.Tests.FolderTests;

namespace DMSAPI.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// The file goes in a new GUID-named directory so that it keeps exactly the given name,
        /// which decides its document type, without clashing with other runs.
        /// </summary>
        private static string WriteFile(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// A string variant is stored as its UTF-8 bytes and gets its type from the name. Save adds
        /// the document to the list, so it is counted.
        /// </summary>
        private static IDMSDocument SavedDocument(IDMSDocuments documents, string name, string text)
        {
            IDMSDocument document = documents.AddDocument(name);
            document.LoadFromVariant(text, name);
            document.Save();
            return document;
        }

        [Fact]
        public void DocumentsAreLoadedAndSaved()
        {
            IDMSFolder folder = SavedRoot(Open("documents"), "Documents");
            IDMSDocuments documents = folder.Documents;
            // The name "ignored" is replaced, because an empty override makes LoadFromFile use the
            // file's name. The extension is lowercased before matching, so "scan.PDF" becomes
            // dtPDF.
            IDMSDocument fromFile = documents.AddDocument("ignored");
            fromFile.LoadFromFile(WriteFile("scan.PDF", "pdf"), "");
            fromFile.Save();
            IDMSDocument renamed = documents.AddDocument("ignored");
            // A non-empty override wins over the file's own name, and csv maps to dtExcel.
            renamed.LoadFromFile(WriteFile("sheet.csv", "a,b"), "renamed.csv");
            renamed.Save();
            IDMSDocument fromBytes = documents.AddDocument("letter.docx");
            fromBytes.LoadFromVariant(new byte[] { 1, 2, 3 }, "letter.docx");
            fromBytes.Save();
            // This document is never saved, so DocumentCount stays at 3.
            documents.AddDocument("unsaved.txt");

            Assert.Equal(3, documents.DocumentCount);
            Assert.Equal("scan.PDF", documents[0].Name);
            Assert.Equal((int)DocumentTypes.dtPDF, documents[0].DocType);
            Assert.Equal("renamed.csv", documents[1].Name);
            Assert.Equal((int)DocumentTypes.dtExcel, documents[1].DocType);
            Assert.Equal("a,b", Encoding.UTF8.GetString((byte[])documents[1].DataStream));
            // get_DocumentByID searches only the saved documents of this list by RecordID.
            IDMSDocument found = documents.get_DocumentByID(fromBytes.RecordID);
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])found.DataStream);
            Assert.Equal((int)DocumentTypes.dtWord, found.DocType);
            Assert.Equal(folder.RecordID, found.FolderID);
            Assert.Equal(folder.RecordID, documents.Folder.RecordID);

            // Each document has its own Documents list for attachments. Adding one there leaves
            // the folder's count at 3, and ".txt" is not in the type table, so it gets dtUnknown.
            IDMSDocument attachment = SavedDocument(fromBytes.Documents, "note.txt", "see");
            Assert.Equal(1, fromBytes.Documents.DocumentCount);
            Assert.Equal((int)DocumentTypes.dtUnknown, fromBytes.Documents[0].DocType);
            Assert.Equal(attachment.RecordID, fromBytes.Documents.get_DocumentByID(attachment.RecordID).RecordID);
            Assert.Equal(3, folder.Documents.DocumentCount);
        }

        [Fact]
        public void DocumentsHaveCategoriesAndLaunch()
        {
            IDMSFolder folder = SavedRoot(Open("document-categories"), "Documents");
            // The GUID name keeps the file that Launch writes under this name in the temp folder
            // from clashing with other runs.
            IDMSDocument document = SavedDocument(folder.Documents, Guid.NewGuid() + ".txt", "launched");
            // Passing true first registers "Invoice" among the store's known categories. "Unknown"
            // is neither known nor created, so it is dropped.
            document.AddCategory("Invoice", true);
            document.AddCategory("Unknown", false);
            // This adds the now-known category to a different document and must leave this
            // document's list unchanged.
            folder.Documents.AddDocument("other").AddCategory("Invoice", false);

            Assert.Equal("Invoice", document.Categories);
            Assert.True(document.Launch());
            Assert.Equal("launched", File.ReadAllText(Path.Combine(Path.GetTempPath(), document.Name)));
            // No content has been loaded, so Launch returns false and writes nothing.
            Assert.False(folder.Documents.AddDocument("empty.txt").Launch());
        }

        [Fact]
        public void BrowsingAnswersMatchingDocumentIDs()
        {
            DMSApplication application = Open("browse");
            IDMSFolder client = SavedRoot(application, "Client", FolderTypes.ClientFolder);
            IDMSFolder generic = SavedRoot(application, "Generic");
            // Setup: the client root holds top.pdf and notes.txt, and inner.PDF sits in its
            // subfolder "Inner". generic.pdf is in another root and must never be returned.
            int top = SavedDocument(client.Documents, "top.pdf", "1").RecordID;
            SavedDocument(client.Documents, "notes.txt", "2");
            int inner = SavedDocument(client.ForceSubFolder("Inner").Documents, "inner.PDF", "3").RecordID;
            SavedDocument(generic.Documents, "generic.pdf", "4");

            // "*.pdf" becomes the case-insensitive pattern ^.*\.pdf$, so inner.PDF matches. The
            // folder's own documents come before its subfolders' documents.
            Assert.Equal(new[] { top, inner }, (int[])application.BrowseForDocuments(client.RecordID, "*.pdf", false));
            Assert.Equal(new[] { top }, (int[])application.BrowseForDocuments(client.RecordID, "*.pdf", true));
            // An empty filter acts as "*", which gives all three client documents.
            Assert.Equal(3, ((int[])application.BrowseForDocuments(client.RecordID, "", false)).Length);
            // "?" stands for exactly one character, and no name ends in .doc. No match gives null,
            // not an empty array.
            Assert.Null(application.BrowseForDocuments(client.RecordID, "?.doc", false));
            Assert.Equal(new[] { inner }, (int[])application.BrowseForClientsDocuments(client.RecordID, "inner.???", false));
            // The generic root is not a ClientFolder, so the answer is null even with a match-all
            // filter.
            Assert.Null(application.BrowseForClientsDocuments(generic.RecordID, "", false));
        }

        [Fact]
        public void TheSaverStoresFilesInThePickedRootFolder()
        {
            DMSApplication application = Open("saver");
            IDMSFolder generic = SavedRoot(application, "Generic");
            IDMSFolder client = SavedRoot(application, "Client", FolderTypes.ClientFolder);
            client.get_DMSFieldInfoByID((int)LORRILIAFieldInfoTypes.LORRILIAClientID).Value = "C-7";
            client.AddCategory("Tax", true);
            client.AddCategory("Mail", true);
            // The saver opens the same store name, so it sees the folders created through the
            // application.
            IDMSDocumentSaver saver = Server.CreateDocumentSaver("saver");
            string first = WriteFile("first.pdf", "one");
            saver.LoadFromFile(first);
            saver.LoadFromFile(WriteFile("second.png", "two"));
            // GetDocumentInfo has not run yet, so no folder is picked and SaveDocument fails even
            // though two files are loaded.
            Assert.False(saver.SaveDocument());

            // For Client, the saver picks the client root whose LORRILIAClientID field holds
            // "C-7". SaveDocumentName is unset, so the name comes from the first loaded file.
            IDMSDocumentInfo info = saver.GetDocumentInfo(LORRILIADocumentInfoType.Client, "C-7");
            Assert.Equal("first.pdf", info.DocumentName);
            Assert.Equal(first, info.Path);
            Assert.Equal("Client", info.RootFolderName);
            Assert.Equal("C-7", info.RootFolderKey);
            Assert.Equal(client.RecordID, info.RootFolderID);
            Assert.False(info.UserSelectedDifferentRootFolder);
            // Categories is the picked folder's own list in the order added: Tax, then Mail.
            Assert.Equal(2, info.Categories.Count);
            Assert.Equal("Mail", info.Categories[1].Name);
            // No root holds "C-0", so the answer is null and the picked folder is cleared. The
            // NonClient call then picks the first generic root.
            Assert.Null(saver.GetDocumentInfo(LORRILIADocumentInfoType.Client, "C-0"));
            Assert.Equal(generic.RecordID, saver.GetDocumentInfo(LORRILIADocumentInfoType.NonClient, null).RootFolderID);

            // The previous call left the generic root picked, so the client folder is picked again
            // before saving.
            saver.GetDocumentInfo(LORRILIADocumentInfoType.Client, "C-7");
            Assert.True(saver.SaveDocument());
            // Both loaded files become documents in load order, and second.png maps to dtGraphic.
            Assert.Equal(2, client.Documents.DocumentCount);
            Assert.Equal((int)DocumentTypes.dtGraphic, client.Documents[1].DocType);
            Assert.Equal("two", Encoding.UTF8.GetString((byte[])client.Documents[1].DataStream));
        }
    }
}
