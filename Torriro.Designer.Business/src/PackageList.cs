/*
 * Merges the customer's packages published on the content server with the locally installed ones,
 * decides which need installing and starts their downloads. A caller invokes
 * LoadCustomerPackagesAsync, which sets the request path and starts a background worker. The
 * worker's DoWork loads local packages and fetches the server list as JSON. The completion handler
 * then rebuilds this list, raises LoadComplete, queues installs and deletes local promotion
 * packages the server no longer lists. serverPackages, currentPackages and command carry state
 * between these steps, and packagesToInstall counts pending downloads so InstallComplete fires
 * after the last one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using Torriro.Common;
using Torriro.Common.Business;
using Torriro.Common.Core;

namespace Torriro.Designer.Business
{
    /// <summary>
    /// Each entry holds the package, its local install date (default when only the server has it)
    /// and the state that decides whether it is downloaded.
    /// </summary>
    public class PackageList : List<(PublishedPackage, DateTime?, PackageState)>
    {
        /// <summary>
        /// Single shared instance, handed out through GetInstance; the constructor is private.
        /// </summary>
        private static PackageList instance = new PackageList();

        /// <summary>
        /// Downloads started but not yet reported complete; it is raised before each download
        /// starts and lowered by each completion callback.
        /// </summary>
        private int packagesToInstall;
        private List<PublishedPackage> serverPackages;
        private TPackageList currentPackages;

        public EventHandler LoadComplete;
        public InstallCompleteEventHandler InstallComplete;

        internal static PackageList GetInstance()
        {
            return instance;
        }

        private string command = string.Empty;
        private string errorMessage = string.Empty;

        private PackageList()
        {
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
        }

        /// <summary>
        /// Returns the Id of the first content package in list order that is installed and marked
        /// Install. It returns Guid.Empty if none matches, or the standard content ID when the list
        /// is empty.
        /// </summary>
        public Guid RecentInstalledContentPackageID
        {
            get
            {
                if (this.Count == 0)
                    return DesignerGlobals.StandardContentPackageID;

                var current = Guid.Empty;

                foreach (var (pkg, aDate, state) in this)
                {
                    if (pkg == null)
                        continue;

                    if (pkg.PackageTypeId != Types.PackageType.Content.guid)
                        continue;

                    if (pkg.Installed && state == PackageState.Install)
                        return pkg.Id;
                }

                return current;
            }
        }

        /// <summary>
        /// An empty customer ID or an evaluation license both fall back to DEMO, so an empty ID
        /// gives the command "customerpackages/DEMO".
        /// </summary>
        public void LoadCustomerPackagesAsync(string customerId)
        {
            var license = TWizLicense.ReadProductLicenseDetails(WizProductCode.RMSFRAMECONNECT);

            if (string.IsNullOrEmpty(customerId) ||
                (license != null && license.LicenseMode == WizLicenseMode.Evaluation))
            {
                customerId = "DEMO";
            }

            errorMessage = string.Empty;
            command = "customerpackages/" + customerId;
            StartLoader();
        }

        /// <summary>
        /// Counts entries marked Install or Update.
        /// </summary>
        public int GetInstallCount()
        {
            var count = 0;

            foreach (var (pkg, date, state) in this)
            {
                if (state == PackageState.Install || state == PackageState.Update)
                    count++;
            }

            return count;
        }

        /// <summary>
        /// DoWork runs on a pool thread; RunWorkerCompleted follows it, on the starting thread when
        /// that thread has a synchronization context.
        /// </summary>
        private void StartLoader()
        {
            var worker = new BackgroundWorker();
            worker.DoWork += workerLoadServerPackages_DoWork;
            worker.RunWorkerCompleted += workerLoadServerPackages_WorkCompleted;
            worker.RunWorkerAsync();
        }

        private void workerLoadServerPackages_DoWork(object sender, DoWorkEventArgs e)
        {
            // Local packages are reloaded on every run, so currentPackages reflects the disk state
            // at fetch time.
            currentPackages = new TPackageList();
            currentPackages.LoadAll();
            currentPackages.RemoveMissing();

            // Takes the text after the first slash; if it is empty, as in "customerpackages/",
            // DEMO is appended.
            if (string.IsNullOrEmpty(command.Substring(command.IndexOf("/") + 1)))
                command += "DEMO";

            var torriroWebServicesSettings = new WebServicesSettings();
            torriroWebServicesSettings.Load();

            // ContentServerURL is overwritten with BaseURL, so the request goes to BaseURL +
            // "/PublishedPackageService2/" + command.
            torriroWebServicesSettings.ContentServerURL = torriroWebServicesSettings.BaseURL;
            var url = torriroWebServicesSettings.ContentServerURL + "/PublishedPackageService2/";

            try
            {
                var request = (HttpWebRequest) WebRequest.Create(url + command);
                request.Method = "GET";
                using (var httpResponse = (HttpWebResponse) request.GetResponse())
                {
                    using (var streamResponse = httpResponse.GetResponseStream())
                    {
                        using (var streamRead = new StreamReader(streamResponse))
                        {
                            var json = streamRead.ReadToEnd();
                            var serializer = new JavaScriptSerializer();
                            serverPackages = serializer.Deserialize<List<PublishedPackage>>(json);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure serverPackages keeps its previous value, which is null on the first
                // run, and the message is exposed through ErrorMessage.
                System.Console.WriteLine(ex.Message);
                errorMessage = ex.Message;
            }
        }

        private void workerLoadServerPackages_WorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Order matters: LoadPackageLists removes matched packages from currentPackages,
            // leaving only locals the server did not list for the removal pass.
            LoadPackageLists();
            RemoveUnpublishedAdPackages();
        }

        private void LoadPackageLists()
        {
            Clear();

            // combine server and local packages
            if (serverPackages != null)
            {
                foreach (var package in serverPackages)
                {
                    var localPackage = currentPackages.Find(pkg => pkg.ID == package.Id);

                    // A package found both locally and on the server stays None if the server copy
                    // has no published date or needs a newer application version than this one.
                    if (localPackage != null)
                    {
                        // don't want older packages installed

                        if (package.PublishedDate != null
                            && (package.FrameshopVersion == null ||
                                Util.VersionAtLeast(CoreGlobals.ApplicationVersionFull, package.FrameshopVersion)))
                        {
                            var diff = package.PublishedDate.Value.ToUniversalTime() - localPackage.PublishedDate.ToUniversalTime();
                            var fileName = Localization.GetWizPath() + Path.DirectorySeparatorChar + "Packages" +
                                           Path.DirectorySeparatorChar + localPackage.Name + ".wizpkg";
                            var info = File.Exists(fileName) ? new FileInfo(fileName) : null;

                            // Reinstall when the local install is incomplete, its version is
                            // older, the file is missing or under 500 bytes, or the server copy
                            // was published more than 30 s later (local 10:00:00, server 10:00:45
                            // gives 45 s, so Install).
                            var publish = !localPackage.InstallComplete || localPackage.Version < package.Version ||
                                diff.TotalSeconds > 30 || !File.Exists(fileName) || (info != null && info.Length < 500);

                            this.Add((package, localPackage.InstalledDate, publish ? PackageState.Install : PackageState.None));
                        }
                        else
                            this.Add((package, localPackage.InstalledDate, PackageState.None));

                        // Removing the match leaves currentPackages holding only packages the
                        // server did not return.
                        currentPackages.Remove(localPackage);
                    }
                    else
                        this.Add((package, default, PackageState.Install));
                }
            }

            // now add locals on bottom, which are ad packages not published by us and thus not on the
            // Customer Service web method list
            foreach (var record in currentPackages)
            {
                // Local-only packages are wrapped as PublishedPackage entries and marked None, so
                // they are listed but never downloaded.
                var package = new PublishedPackage( record.ID.Value, record.Name, string.Empty, string.Empty,
                    record.Version, record.LicenseId, string.Empty, string.Empty, null,
                    "ENU", string.Empty, 0f, null, null, null,
                    record.PackageTypeID, record.InsertDT, record.UpdateDT, record.PublishedDate,
                    null, null, false, true);

                this.Add((package, record.InstalledDate, PackageState.None));
            }

            // Raised before any downloads start, once the list is complete.
            if (LoadComplete != null)
                LoadComplete(this, EventArgs.Empty);

            var installer = new PackageInstaller();

            packagesToInstall = 0;

            // The counter is raised before each download call and lowered again if the call
            // returns false. If nothing is queued, this path never raises InstallComplete.
            for (var i = 0; i < this.Count; i++)
            {
                if (this[i].Item3 != PackageState.None)
                {
                    this.packagesToInstall++;
                    if (!installer.DownloadAndInstallFile(this[i].Item1, i, null, null, packageList_InstallComplete))
                        this.packagesToInstall--;
                }
            }
        }

        private void packageList_InstallComplete(object sender, InstallCompleteEventArgs e)
        {
            // Each finished download lowers the count, and InstallComplete fires when it reaches
            // zero, passing the last download's event args.
            packagesToInstall--;

            if (packagesToInstall == 0 && InstallComplete != null)
                InstallComplete(this, e);
        }

        /// <summary>
        /// Skipped when the fetch failed, so a network error never deletes local packages.
        /// </summary>
        private void RemoveUnpublishedAdPackages()
        {
            if (serverPackages == null)
                return;

            foreach (var package in currentPackages)
            {
                if (package.PackageTypeID != Types.PackageType.Promotions.guid)
                    continue;

                // Any promotion package left in currentPackages was not on the server, so its
                // record and its .wizpkg file are deleted.
                if (serverPackages.Find(pkg => pkg.Id == package.ID) == null)
                {
                    package.Delete();

                    var fileName = Localization.GetWizPath() + Path.DirectorySeparatorChar + "Packages" +
                                   Path.DirectorySeparatorChar + package.Name + ".wizpkg";
                    if (File.Exists(fileName))
                        File.Delete(fileName);
                }
            }
        }
    }
}
