/*
 * Downloads published package files into the Packages folder and installs each one once its
 * download finishes. DownloadAndInstallFile starts a task-based WebClient download and records a
 * DownloadInfo under the task's id. When the download finishes, the completion handler looks that
 * entry up and raises download-complete. It then either reports the failure at once or hands the
 * entry to a BackgroundWorker, which runs ContentPackageImport.ImportPackage and raises
 * install-complete. The caller's handlers live in fields. The import paths share error and
 * errorMessage under syncRoot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    public class PackageInstaller
    {
        /// <summary>
        /// Each DownloadAndInstallFile call replaces these handlers, so all pending downloads
        /// report to the most recently supplied set.
        /// </summary>
        private DownloadProgressEventHandler downloadProgressHandler;
        private DownloadCompleteEventHandler downloadCompleteHandler;
        private InstallCompleteEventHandler installCompleteHandler;
        /// <summary>
        /// Latest import result and its text. The import paths update both under syncRoot, and a
        /// failed download start sets errorMessage directly.
        /// </summary>
        private PackageImportError error;
        private string errorMessage;
        /// <summary>
        /// Pending downloads looked up by task id. An entry is removed once its download has failed
        /// or been handed to the import worker.
        /// </summary>
        private List<DownloadInfo> downloads;
        private readonly object syncRoot = new object();

        public List<DownloadInfo> Downloads
        {
            get { return downloads; }
            set { downloads = value; }
        }

        public PackageInstaller()
        {
            downloads = new List<DownloadInfo>();
            errorMessage = string.Empty;
        }

        /// <summary>
        /// Returns false with errorMessage set when the package has no URL or the download can't be
        /// started. True only means the download began; the outcome arrives later through the
        /// handlers.
        /// </summary>
        public bool DownloadAndInstallFile(PublishedPackage package, int index, DownloadProgressEventHandler downloadProgressHandler,
            DownloadCompleteEventHandler downloadCompleteHandler, InstallCompleteEventHandler installCompleteHandler)
        {
            if (string.IsNullOrEmpty(package.FileUrl))
            {
                CoreGlobals.LogMessage("Package url undefined");
                errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingPackageURL);
                return false;
            }

            this.downloadProgressHandler = downloadProgressHandler;
            this.downloadCompleteHandler = downloadCompleteHandler;
            this.installCompleteHandler = installCompleteHandler;

            using (var client = new WebClient())
            {
                client.DownloadFileCompleted += DownloadFileCompleted;
                client.DownloadProgressChanged += DownloadFileProgress;

                // Creates the Packages folder if needed and names the target after the URL's file
                // name, the same file ContentPackageImport later opens.
                var userPackageFolderPath =
                    Directory.CreateDirectory(Localization.GetWizPath() + "Packages").FullName + Path.DirectorySeparatorChar +
                    Path.GetFileName(package.FileUrl);

                try
                {
                    var task = client.DownloadFileTaskAsync(package.FileUrl, userPackageFolderPath);

                    // A 0% progress event goes out at once, so the caller can show the item before
                    // any data arrives.
                    if (downloadProgressHandler != null)
                        downloadProgressHandler(this, new DownloadProgressEventArgs(task.Id, 0));

                    // The caller's index travels with the entry and comes back as ItemIndex in the
                    // install-complete event.
                    downloads.Add(new DownloadInfo(task.Id, index, package));
                    return true;
                }
                catch (Exception ex)
                {
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eDownloadFailureMsg)
                        .Replace("%1", package.FileUrl) + "\n\n" + ex.Message;
                    CoreGlobals.LogMessage(errorMessage);
                    return false;
                }
            }
        }


        /// <summary>
        /// The task-based download passes its TaskCompletionSource as the user state, so its
        /// Task.Id matches the id stored at start. Callbacks without that state are ignored.
        /// </summary>
        private void DownloadFileProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            var info = (TaskCompletionSource<object>) e.UserState;

            if (info != null && downloadProgressHandler != null)
                downloadProgressHandler(this, new DownloadProgressEventArgs(info.Task.Id, e.ProgressPercentage));
        }

        /// <summary>
        /// Nothing is reported when no downloads are pending or the task id matches no entry; the
        /// second case only writes a log line.
        /// </summary>
        private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (downloads.Count <= 0)
                return;

            var result = (TaskCompletionSource<object>) e.UserState;

            if (result == null)
                return;

            var info = downloads.Find(i => i.TaskId == result.Task.Id);

            if (info == null)
            {
                CoreGlobals.LogMessage("Error referencing DownloadInfo data for package install");
                return;
            }

            // Download-complete fires before the error check, so it is raised for failed and
            // cancelled downloads too.
            if (downloadCompleteHandler != null)
                downloadCompleteHandler(this, new DownloadCompleteEventArgs(result.Task.Id));

            // A failed or cancelled download is reported as PackageEmpty with the localized
            // failure text; the exception message is appended only when there is one.
            if (e.Error != null || e.Cancelled)
            {
                string message = Localization.GetLocaleString((int) Localization.wrMsg.eDownloadFailureMsg)
                    .Replace("%1", info.Package.FileUrl) + (e.Error != null ? "\n\n" + e.Error.Message : "");
                CoreGlobals.LogMessage(message);
                downloads.Remove(info);
                // The install still completes, with the error, so callers counting completions go on.
                if (installCompleteHandler != null)
                    installCompleteHandler(this, new InstallCompleteEventArgs(info.TaskId, info.Index, PackageImportError.PackageEmpty, message));
                return;
            }

            CoreGlobals.LogMessage("Download of " + info.Package.FileUrl + " succeeded");

            // The worker receives the entry before it leaves the list, so it still has the package
            // and index after removal.
            ImportPackage(result.Task.Id, info);
            downloads.Remove(info);
        }

        /// <summary>
        /// The import runs on a BackgroundWorker, off the thread that raised the download callback.
        /// Its result comes back through e.Result as an InstallCompleteEventArgs.
        /// </summary>
        private void ImportPackage(int taskId, DownloadInfo info)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += workerImport_DoWork;
            worker.RunWorkerCompleted += workerImport_WorkCompleted;
            worker.RunWorkerAsync(info);
        }


        private void workerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            var info = e.Argument as DownloadInfo;

            // Without a DownloadInfo no Result is set, so workerImport_WorkCompleted returns
            // without raising install-complete.
            if (info == null)
            {
                CoreGlobals.LogMessage("Package install error during import, missing DownloadInfo");
                return;
            }


            var importError = ContentPackageImport.ImportPackage(info.Package);
            string importMessage;

            // Storing the error and building its text happen as one step under the lock. The text
            // is copied out, so the event carries this import's message even if another worker
            // changes errorMessage afterwards.
            lock (syncRoot)
            {
                error = importError;
                DisplayErrorMessage();
                importMessage = errorMessage;
            }

            if (importError != PackageImportError.None)
                CoreGlobals.LogMessage("Package install error " + importMessage);

            e.Result = new InstallCompleteEventArgs(info.TaskId, info.Index, importError, importMessage);
        }

        /// <summary>
        /// Copies the worker's result back into the shared fields under the lock, then raises
        /// install-complete with the same args the worker built.
        /// </summary>
        private void workerImport_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var args = e.Result as InstallCompleteEventArgs;
            if (args == null)
                return;

            lock (syncRoot)
            {
                error = args.Error;
                errorMessage = args.ErrorMessage;
            }

            if (installCompleteHandler != null)
                installCompleteHandler(this, args);

            CoreGlobals.LogMessage("Package install succeeded");
        }

        /// <summary>
        /// Turns the current error into localized text in errorMessage. It starts from the
        /// unknown-install-error text and replaces it for each listed value, so any unlisted value
        /// keeps the generic text. Callers hold syncRoot around it.
        /// </summary>
        private void DisplayErrorMessage()
        {
            errorMessage =
                Localization.GetLocaleString((int) Localization.wrMsg.eUnknownInstallError);

            switch (error)
            {
                case PackageImportError.PackageEmpty:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingLicenseFile);
                    break;
                case PackageImportError.NoPackageID:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingPackageId);
                    break;
                case PackageImportError.NoLicense:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingLicenseEntry);
                    break;
                case PackageImportError.MissingFonts:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingFonts);
                    break;
                case PackageImportError.MissingFiles:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingFiles);
                    break;
                case PackageImportError.ScriptFailure:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eExecuteScriptFailed);
                    break;
                case PackageImportError.MissingImages:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingImages);
                    break;
                case PackageImportError.MissingLocales:
                    errorMessage = Localization.GetLocaleString((int) Localization.wrMsg.eMissingLocales);
                    break;
            }
        }
    }

    /// <summary>
    /// Links a download task id to the caller's item index and the package being installed.
    /// </summary>
    public class DownloadInfo
    {
        private int taskId;
        private int index;
        private PublishedPackage package;

        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public PublishedPackage Package
        {
            get { return package; }
            set { package = value; }
        }

        public DownloadInfo(int taskId, int index, PublishedPackage package)
        {
            this.taskId = taskId;
            this.index = index;
            this.package = package;
        }
    }

    /// <summary>
    /// Progress is the percentage reported by the download, or 0 for the event raised when the
    /// download starts.
    /// </summary>
    public class DownloadProgressEventArgs : EventArgs
    {
        private int taskId;
        private int progress;

        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public int Progress
        {
            get { return progress; }
            set { progress = value; }
        }

        public DownloadProgressEventArgs(int taskId, int progress)
        {
            this.taskId = taskId;
            this.progress = progress;
        }
    }

    public class DownloadCompleteEventArgs : EventArgs
    {
        private int taskId;

        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public DownloadCompleteEventArgs(int taskId)
        {
            this.taskId = taskId;
        }
    }

    /// <summary>
    /// ItemIndex is the index given to DownloadAndInstallFile; Error is the import result, or
    /// PackageEmpty for a failed download.
    /// </summary>
    public class InstallCompleteEventArgs : EventArgs
    {
        private int taskId;
        private int itemIndex;
        private PackageImportError error;
        private string errorMessage;

        public int TaskId
        {
            get { return taskId; }
            set { taskId = value; }
        }

        public int ItemIndex
        {
            get { return itemIndex; }
            set { itemIndex = value; }
        }

        public PackageImportError Error
        {
            get { return error; }
            set { error = value; }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        public InstallCompleteEventArgs(int taskId, int itemIndex, PackageImportError error, string errorMessage)
        {
            this.taskId = taskId;
            this.itemIndex = itemIndex;
            this.error = error;
            this.errorMessage = errorMessage;
        }
    }
}
