/*
 * Creates a client root folder in the "example" store, sets its client-ID field to the second
 * argument, and saves each remaining argument as a document under the Documents\Incoming
 * subfolder. It then finds the folder again by that field and prints its set fields, a recursive
 * list of its documents and the IDs that BrowseForDocuments returns. The exit code is 1 when there
 * are fewer than three arguments and 0 otherwise.
 */
using System;
using System.IO;
using DMSAPI;
using DMSServer;

namespace Example
{
    /// <summary>
    /// Stores files for a client as a caller of DMSAPI does, then reads them back.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The arguments are a display name, a client ID and at least one file, so the files
            // are args[2] onward.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: mono Example.exe NAME CLIENTID FILE...");
                return 1;
            }
            // The host's part: the stand-in server takes the place of the installed COM server.
            Server.Register();

            DMSApplication application = new DMSApplication();
            application.InitializeDMS("example");
            IDMSFolder client = application.CreateFolder();
            client.DisplayName = args[0];
            client.FolderType = FolderTypes.ClientFolder;
            // The value is written to the field picked by the LORRILIAClientID enum value, and the
            // lookup below searches by the string "LORRILIAClientID", so both must name the same
            // field.
            client.get_DMSFieldInfoByID((int)LORRILIAFieldInfoTypes.LORRILIAClientID).Value = args[1];
            // Saving with no parent makes this a root folder, which is what FindRootFolder
            // searches later.
            client.Save();
            // ForceSubFolder splits the path on backslash or slash and reuses or creates each
            // level, so this returns the "Incoming" folder under "Documents".
            IDMSDocuments documents = client.ForceSubFolder(@"Documents\Incoming").Documents;
            for (int i = 2; i < args.Length; i++)
            {
                IDMSDocument document = documents.AddDocument(Path.GetFileName(args[i]));
                // An empty override leaves the document named after the file, and Save adds it to
                // the folder's list, which is what the listing below reads.
                document.LoadFromFile(args[i], "");
                document.Save();
            }

            // The folder is looked up by field name and value, as a caller holding only the client
            // ID would do it.
            IDMSFolder folder = application.FindRootFolder("LORRILIAClientID", args[1]);
            Console.WriteLine("Folder {0}: {1} ({2})", folder.RecordID, folder.DisplayName, folder.FolderType);
            for (int i = 0; i < folder.DMSFieldInfoCount; i++)
            {
                IDMSFieldInfo field = folder.get_DMSFieldInfo(i);
                // Fields that were never set hold null and are skipped.
                if (field.Value != null)
                    Console.WriteLine("  {0} = {1}", field.Caption, field.Value);
            }
            PrintDocuments(folder, folder.DisplayName);
            // An empty filter matches every document name in this folder and its subfolders. With
            // multi-select allowed, all matching record IDs come back as an int array, or null
            // when nothing matches.
            object browsed = application.BrowseForDocuments(folder.RecordID, "", false);
            Console.WriteLine("BrowseForDocuments: {0}", browsed == null ? "none" : string.Join(", ", (int[])browsed));
            return 0;
        }

        /// <summary>
        /// Prints this folder's documents and then recurses into each subfolder, appending a
        /// backslash and its name to the path, so a name "Acme" gives lines under
        /// "Acme\Documents\Incoming".
        /// </summary>
        private static void PrintDocuments(IDMSFolder folder, string path)
        {
            IDMSDocuments documents = folder.Documents;
            for (int i = 0; i < documents.DocumentCount; i++)
            {
                IDMSDocument document = documents[i];
                Console.WriteLine("  {0}: document {1} {2} ({3}, {4} bytes)", path, document.RecordID, document.Name,
                    (DocumentTypes)document.DocType, ((byte[])document.DataStream).Length);
            }
            for (int i = 0; i < folder.SubFolderCount; i++)
                PrintDocuments(folder[i], path + @"\" + folder[i].DisplayName);
        }
    }
}
