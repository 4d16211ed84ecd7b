/*
 * xUnit tests for the application and its folders: store sharing by name, root listing, lookup by
 * field value, subfolder trees and moving folders, passwords and locking, categories and issues.
 * Open registers the server and initializes a named store, and SavedRoot creates and saves a root
 * folder. DocumentTests reuses both helpers. Each test uses its own store name because stores last
 * as long as the process.
 */
using System;
using System.Linq;
using DMSAPI;
using DMSServer;
using Xunit;

namespace DMSAPI.Tests
{
    public class FolderTests
    {
        /// <summary>
        /// Register returns at once after its first call, so every test can call it. InitializeDMS
        /// with a name that is already in use reuses that store.
        /// </summary>
        internal static DMSApplication Open(string store)
        {
            Server.Register();
            DMSApplication application = new DMSApplication();
            application.InitializeDMS(store);
            return application;
        }

        /// <summary>
        /// CreateFolder gives a folder with a record ID that is not yet a root. Save with
        /// ParentRecordID 0 adds it to the root folders.
        /// </summary>
        internal static IDMSFolder SavedRoot(DMSApplication application, string name, FolderTypes type = FolderTypes.GenericFolder)
        {
            IDMSFolder folder = application.CreateFolder();
            folder.DisplayName = name;
            folder.FolderType = type;
            folder.Save();
            return folder;
        }

        [Fact]
        public void ApplicationsOnTheSameValueShareTheStore()
        {
            DMSApplication first = Open("open");
            // new DMSApplication() must come back as a DMSApplicationClass created through the
            // registered factory.
            Assert.IsType<DMSApplicationClass>(first);
            int id = SavedRoot(first, "Shared").RecordID;

            // A second application on "open" sees the folder saved through the first one, while a
            // new name starts an empty store.
            Assert.Equal("Shared", Open("open").get_RootFolderByID(id).DisplayName);
            Assert.Empty((int[])Open("open-other").GetDMSFolders());
        }

        [Fact]
        public void SavedRootFoldersAreListed()
        {
            DMSApplication application = Open("roots");
            IDMSFolder folder = application.CreateFolder();
            folder.DisplayName = "Clients";
            folder.FolderType = FolderTypes.ClientFolder;
            folder.ExtFolderType = (int)LORRILIAExtFolderTypes.Business;
            folder.Save();
            // This folder gets a record ID but is never saved, so GetDMSFolders lists only the
            // saved one.
            application.CreateFolder().DisplayName = "Unsaved";

            Assert.Equal(new[] { folder.RecordID }, (int[])application.GetDMSFolders());
            Assert.Equal(folder.RecordID, application.get_RootFolderID(0));
            IDMSFolder found = application.get_RootFolderByID(folder.RecordID);
            Assert.Equal("Clients", found.DisplayName);
            Assert.Equal(FolderTypes.ClientFolder, found.FolderType);
            Assert.Equal((int)LORRILIAExtFolderTypes.Business, found.ExtFolderType);
        }

        [Fact]
        public void RootFoldersAreFoundByFieldValue()
        {
            DMSApplication application = Open("find");
            IDMSFolder first = SavedRoot(application, "First");
            IDMSFolder second = SavedRoot(application, "Second");
            first.get_DMSFieldInfoByID((int)LORRILIAFieldInfoTypes.LORRILIATaxID).Value = "T-9";
            // get_DMSFieldInfo takes a position in the field list, not an ID. The assertions below
            // need the enum value of LORRILIATaxID to equal its position.
            second.get_DMSFieldInfo((int)LORRILIAFieldInfoTypes.LORRILIATaxID).Value = "T-9";

            // There is one field per enum value, built in enum order. Position 9 is LSCGUID, which
            // is unset and therefore null.
            Assert.Equal(10, first.DMSFieldInfoCount);
            IDMSFieldInfo field = first.get_DMSFieldInfo(9);
            Assert.Equal((int)LORRILIAFieldInfoTypes.LSCGUID, field.ID);
            Assert.Equal("LSCGUID", field.Name);
            Assert.Null(field.Value);
            Assert.Equal(first.RecordID, field.Folder.RecordID);

            // The key is the field's name as a string. FindRootFolder returns the first match in
            // save order, and FindRootFolders returns every match, with the second folder at index
            // 1.
            Assert.Equal(first.RecordID, application.FindRootFolder("LORRILIATaxID", "T-9").RecordID);
            IDMSFolderIDList list = application.FindRootFolders("LORRILIATaxID", "T-9");
            Assert.Equal(2, list.Count);
            Assert.Equal(second.RecordID, list.GetFolderID(1));
            // With no match, FindRootFolder gives null and FindRootFolders gives an empty list.
            Assert.Null(application.FindRootFolder("LORRILIATaxID", "T-0"));
            Assert.Equal(0, application.FindRootFolders("LORRILIATaxID", "T-0").Count);
        }

        [Fact]
        public void SubFoldersFormATree()
        {
            DMSApplication application = Open("tree");
            IDMSFolder root = SavedRoot(application, "Root");
            // AddSubFolder makes a SubFolder-type folder with this folder as its parent. Save then
            // puts it in this folder's subfolder list.
            IDMSFolder years = root.AddSubFolder();
            years.DisplayName = "2026";
            years.Save();
            // The path is split on both separators. The existing "2026" is reused by DisplayName,
            // and "12" and "Letters" are created, so the root still has one subfolder.
            IDMSFolder month = root.ForceSubFolder(@"2026\12/Letters");

            Assert.Equal(1, root.SubFolderCount);
            Assert.Equal(years.RecordID, root[0].RecordID);
            Assert.Equal(FolderTypes.SubFolder, years.FolderType);
            Assert.Equal("Letters", month.DisplayName);
            Assert.Equal("12", month.ParentFolder.DisplayName);
            // get_SubFolderByID looks only at direct children, while FindSubFolderByID also
            // searches deeper levels.
            Assert.Null(root.get_SubFolderByID(month.RecordID));
            Assert.Equal(month.RecordID, root.FindSubFolderByID(month.RecordID).RecordID);
            Assert.Equal(years.RecordID, root.get_SubFolderByID(years.RecordID).RecordID);
            // RootFolder follows ParentRecordID upward until it reaches 0.
            Assert.Equal(root.RecordID, month.RootFolder.RecordID);
            Assert.Null(root.ParentFolder);
            Assert.Equal(root.RecordID, root.RootFolder.RecordID);
            Assert.Equal(root.RecordID, month.DMSApplication.get_RootFolderByID(root.RecordID).RecordID);

            IDMSFolder twelve = month.ParentFolder;
            // A folder is moved by changing ParentRecordID and saving again. Save removes it from
            // the list it was in, so "12" drops to 0 subfolders and the root rises to 2.
            month.ParentRecordID = root.RecordID;
            month.Save();
            Assert.Equal(2, root.SubFolderCount);
            Assert.Equal(0, twelve.SubFolderCount);
        }

        [Fact]
        public void PasswordsLockAndUnlockFolders()
        {
            DMSApplication application = Open("passwords");
            IDMSFolder root = SavedRoot(application, "Locked");
            IDMSFolder sub = root.ForceSubFolder("Inner");
            // The old password must equal the current one, which is empty here, so "wrong" fails
            // and nothing changes.
            Assert.False(root.ChangePassword("wrong", "secret"));
            Assert.False(root.IsPasswordProtected);
            // Setting a non-empty password locks the folder at once. The subfolder gets the same
            // password separately.
            Assert.True(root.ChangePassword("", "secret"));
            Assert.True(sub.ChangePassword("", "secret"));

            Assert.True(root.IsPasswordProtected);
            Assert.True(root.IsLocked);
            // Documents throws while the folder is locked.
            Assert.Throws<UnauthorizedAccessException>(() => root.Documents);
            Assert.False(root.Unlock("wrong"));
            Assert.True(root.Unlock("secret"));
            Assert.False(root.IsLocked);
            Assert.NotNull(root.Documents);
            // Unlock opens only this folder, so the subfolder stays locked.
            Assert.True(sub.IsLocked);

            // Setting the same password again relocks the root, because IsLocked follows
            // IsPasswordProtected. UnlockEx then opens the root and, recursively, the subfolder.
            Assert.True(root.ChangePassword("secret", "secret"));
            Assert.True(root.UnlockEx("secret"));
            Assert.False(root.IsLocked);
            Assert.False(sub.IsLocked);

            Assert.True(root.ChangePassword("secret", "other"));
            // UnlockData tries the password on every locked folder in the store and returns true
            // if any one opens.
            Assert.False(application.UnlockData("wrong"));
            Assert.True(application.UnlockData("other"));
            Assert.False(root.IsLocked);

            Assert.True(root.ChangePassword("other", "third"));
            // UnlockDataEx considers only folders whose DisplayName equals Data. "Inner" is not
            // locked at this point, so the call returns false. "Locked" is the root's name, so the
            // next call opens the root whatever PromptForPassword is.
            Assert.False(application.UnlockDataEx("Inner", "third", false));
            Assert.True(application.UnlockDataEx("Locked", "third", true));
            Assert.False(root.IsLocked);
            // An empty new password removes the protection and leaves the folder unlocked.
            Assert.True(root.ChangePassword("third", ""));
            Assert.False(root.IsPasswordProtected);
        }

        [Fact]
        public void FolderCategoriesMustBeKnownOrCreated()
        {
            DMSApplication application = Open("categories");
            IDMSFolder first = SavedRoot(application, "First");
            IDMSFolder second = SavedRoot(application, "Second");
            // Creating "Tax" here adds it to the store-wide known names, so the second folder can
            // add it without creating it. "Unknown" is dropped, and adding "Tax" again does not
            // duplicate it.
            first.AddCategory("Tax", true);
            second.AddCategory("Tax", false);
            second.AddCategory("Unknown", false);
            second.AddCategory("Tax", true);

            Assert.Equal("Tax", first.Categories);
            Assert.Equal("Tax", second.Categories);
            second.AddCategory("Mail", true);
            // Categories joins the names with commas in the order they were added.
            Assert.Equal("Tax,Mail", second.Categories);
        }

        [Fact]
        public void FolderIssuesAreRaisedAndResolved()
        {
            DMSApplication application = Open("issues");
            IDMSFolder folder = SavedRoot(application, "Issues");
            // Taking the time a second early keeps the IssueDate check from depending on the
            // clock's resolution.
            DateTime before = DateTime.Now.AddSeconds(-1);
            // RaiseIssue and ResolveIssue exist only on Folder, not on the interface, hence the
            // casts. Issue IDs come from the store counter that folders and documents also use.
            int open = ((Folder)folder).RaiseIssue("Missing form");
            int resolved = ((Folder)folder).RaiseIssue("Wrong address");
            ((Folder)folder).ResolveIssue(resolved, "Address corrected");

            IDMSFolderIssues issues = folder.Issues;
            Assert.Equal(2, issues.IssueCount);
            Assert.Equal(open, issues[0].IssueID);
            Assert.Equal("Missing form", issues[0].IssueDesc);
            Assert.False(issues[0].Resolved);
            Assert.True(issues[0].IssueDate >= before);
            Assert.Equal(resolved, issues[1].IssueID);
            Assert.True(issues[1].Resolved);
            Assert.Equal("Address corrected", issues[1].ResolutionDesc);
            // The resolution date is set when the issue is resolved, so it cannot be earlier than
            // the date it was raised.
            Assert.True(issues[1].ResolutionDate >= issues[1].IssueDate);
        }
    }
}
