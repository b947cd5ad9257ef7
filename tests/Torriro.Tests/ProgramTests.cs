// Tests of Torriro, the main program: its start run as a user starts it (the demo screen closed,
// the login dialog answered as the Administrator with no password) against the web services
// stand-in (content packages installed, subscribed SKUs taken in), the windows the browser's picks
// open (a new design saved and listed, a box saved as a box, the cut screen with its trace, nesting
// and licence windows, the Explorer Action), and the admin window's pages driven through their
// controls: vendors added and edited, a new vendor deleted before it is saved, frame and mat
// products with a SKU added, found by search and deleted, a vendor subscribed to, and the
// connection and locale pages saving a changed value.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Torriro.CM;
using Torriro.Common.Admin;
using Torriro.Common.Business;
using Torriro.Common.BusinessUI;
using Torriro.Common.Controls;
using Torriro.Common.Core;
using Torriro.Common.Products;
using Torriro.Common.UI;
using Torriro.CutEngine.UI;
using Torriro.Designer.Business;
using Torriro.Designer.CutPreview;
using Torriro.Designer.Editor;
using Torriro.Designer.Trace;
using Torriro.Plugins.Boxes;
using Xunit;

namespace Torriro.Tests
{
	/// <summary>
	/// Runs Torriro.exe's own start in a new data folder and hands the first window of type T it
	/// shows to a script, then closes that window so the start returns.
	/// </summary>
	public abstract class ProgramTest : DataFolderTest, IDisposable
	{
		public new void Dispose()
		{
			DesignerGlobals.Defaults = null;
			CommonGlobals.CurrentUser = null;
			CommonGlobals.DB?.Dispose();
			CommonGlobals.DB = null;
			base.Dispose();
		}

		/// <summary>
		/// The web services address the start reads; by default a local port nothing listens on.
		/// </summary>
		protected string webServicesUrl = "http://127.0.0.1:1";

		protected void Run<T>(string[] args, Action<T> script) where T : Form
		{
			Run(args, form => script(Assert.IsType<T>(form)));
		}

		/// <summary>
		/// Each step gets the next window the start opens (the demo screen and the login dialog
		/// aside); after the last step every window is answered No. The start runs in the data
		/// folder, where it makes its own folder (RepositoryRec.TorriroRootPath) too.
		/// </summary>
		protected void Run(string[] args, params Action<Form>[] steps)
		{
			CommonGlobals.InitializeLocalDb();
			var webServices = new WebServicesSettings();
			webServices.Load();
			webServices.BaseURL = webServicesUrl;
			webServices.Save();
			DesignerGlobals.Defaults = null;
			int step = 0;
			Form last = null;
			Exception error = null;
			// Dialogs are answered by their own timer, which keeps ticking in the modal loops the
			// steps open; a timer does not tick again while its own handler runs. At the end the
			// newest window is answered first, one a tick, so each closes from its own loop.
			var dialogs = new System.Windows.Forms.Timer { Interval = 50 };
			// Each tick goes through the visible windows newest first and answers them by kind.
			// The demo screen is closed, and the login is filled in as Administrator and
			// confirmed. Once step has reached steps.Length, the first other window is set to No
			// and the loop stops, so only one window is answered per tick. Because step is counted
			// up before a step runs, that point is reached during the last step already, so a
			// message box the last step opens is answered too.
			dialogs.Tick += (sender, e) =>
			{
				// ToArray takes a copy first, because closing a window changes
				// Application.OpenForms while the loop is still walking it.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToArray())
				{
					if (form is frmDemo)
						form.Close();
					else if (form is frmLogin)
					{
						Find(form, "edLogin").Text = "Administrator";
						Click(form, "btnOK");
					}
					else if (step == steps.Length)
					{
						form.DialogResult = DialogResult.No;
						break;
					}
				}
			};
			// Hands the newest visible window that is neither the demo screen nor the login to the
			// next step. A window equal to last is skipped, so a step must lead to a different
			// window. For example, the cut screen can come back as a step after the trace window,
			// because last is then the trace window.
			var start = new System.Windows.Forms.Timer { Interval = 50 };
			start.Tick += (sender, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !(f is frmDemo) && !(f is frmLogin));
				// A window that lets messages through while it loads is taken once it has loaded.
				if (step == steps.Length || form == null || form == last || new System.Diagnostics.StackTrace().GetFrames().Any(f => f.GetMethod().Name == "OnLoad"))
					return;
				// last is set before the step runs, so a step that opens a modal window does not
				// get that same window handed back to it.
				last = form;
				// When a step throws, its exception is kept and step jumps to steps.Length. The
				// dialogs timer then answers the remaining windows No, so the start can return and
				// the error is thrown afterwards.
				try { steps[step++](last); }
				catch (Exception ex) { error = ex; step = steps.Length; }
			};
			string directory = Environment.CurrentDirectory;
			// The start runs with the data folder as its current directory. The earlier directory
			// is put back in the finally block, whether the start returns or throws.
			Environment.CurrentDirectory = Directory.CreateDirectory(folder).FullName;
			dialogs.Start();
			start.Start();
			try
			{
				// Invokes the entry point of the assembly that holds frmAdmin on this thread, and
				// it returns only when the start's own message loops end. Both timers tick inside
				// those loops.
				typeof(frmAdmin).Assembly.EntryPoint.Invoke(null, new object[] { args });
			}
			finally
			{
				Environment.CurrentDirectory = directory;
				dialogs.Dispose();
				start.Dispose();
			}
			// A step's exception is wrapped the same way reflection wraps an exception thrown by
			// the entry point itself. If fewer steps ran than were given, the start returned
			// before a window came for each of them.
			if (error != null)
				throw new TargetInvocationException(error);
			Assert.Equal(steps.Length, step);
		}

		/// <summary>
		/// Searches every child control by Name and takes the first match. A name that matches
		/// nothing throws IndexOutOfRangeException here.
		/// </summary>
		protected static Control Find(Control parent, string name)
		{
			return parent.Controls.Find(name, true)[0];
		}

		protected static void Click(Control parent, string name)
		{
			// Calls the protected OnClick, so the Click event is raised without the control being
			// shown, enabled or focused.
			Raise(Find(parent, name), "OnClick", EventArgs.Empty);
		}

		protected static void Raise(Control control, string method, EventArgs e)
		{
			// Looks up a non-public instance method whose one parameter has the runtime type of e.
			// For example, a MouseEventArgs finds OnMouseDown(MouseEventArgs). If no method
			// matches, GetMethod returns null and Invoke throws NullReferenceException.
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
				.Invoke(control, new object[] { e });
		}

		/// <summary>
		/// Shows the named screen and returns the page the admin window hosts for it.
		/// </summary>
		protected static T Open<T>(frmAdmin admin) where T : BaseAdmin
		{
			// The screen is picked by the page type's name. DoEvents lets the switch finish before
			// CurrentScreen is read.
			admin.SelectScreenNode(typeof(T).Name);
			Application.DoEvents();
			return Assert.IsType<T>(admin.CurrentScreen);
		}

		protected static void Save(frmAdmin admin)
		{
			// Both asserts together check that the page was in edit mode and that Save ended it. A
			// save the page refuses leaves it editing and fails the second assert.
			Assert.True(admin.CurrentScreen.IsEditing);
			Click(admin, "btnSave");
			Assert.False(admin.CurrentScreen.IsEditing);
		}
	}

	/// <summary>
	/// The web services stand-in (stubs/WebServices) on a free local port, with its own records and
	/// the requests it prints.
	/// </summary>
	public sealed class WebServicesStandIn : IDisposable
	{
		/// <summary>
		/// A new folder name in the temp folder for each instance, passed to the process as
		/// --records and deleted in Dispose.
		/// </summary>
		public readonly string Records = Path.Combine(Path.GetTempPath(), "webservices-records-" + Guid.NewGuid());
		public readonly string Url;
		/// <summary>
		/// A ConcurrentQueue, because the reader thread fills it while the test thread reads it.
		/// </summary>
		public readonly System.Collections.Concurrent.ConcurrentQueue<string> Requests = new System.Collections.Concurrent.ConcurrentQueue<string>();
		private readonly System.Diagnostics.Process process;

		public WebServicesStandIn(string data = null)
		{
			// Binding port 0 lets the operating system pick a free loopback port. The listener is
			// stopped again so the process can bind that port itself.
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Url = "http://127.0.0.1:" + port;
			// The path is taken relative to the test's output folder, three levels up and then
			// into bin/stubs/WebServices. The program is run under mono.
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "stubs", "WebServices", "WebServices.exe");
			process = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
				"\"" + exe + "\" --port " + port + " --records \"" + Records + "\"" + (data == null ? "" : " --data \"" + data + "\""))
				{ UseShellExecute = false, RedirectStandardOutput = true });
			// Reading the first output line blocks until the process prints it, so no request is
			// made before it reports listening.
			Assert.StartsWith("listening", process.StandardOutput.ReadLine());
			// Every later output line is queued by a background thread, so that thread does not
			// keep the test run alive.
			new Thread(() =>
			{
				for (string line; (line = process.StandardOutput.ReadLine()) != null; )
					Requests.Enqueue(line);
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			// Kill, then wait for the exit, and only then delete the records folder.
			process.Kill();
			process.WaitForExit();
			Directory.Delete(Records, true);
		}
	}

	public class ProgramStartTests : ProgramTest
	{
		[Fact]
		public void TheStartOnACleanMachineReachesTheBrowserAndInstallsTheContentPackageTheServerLists()
		{
			// The design is saved as a .wzx file and packed into a content package with a single
			// project file. The package is then unzipped into the folder the process serves as
			// --data.
			TProjectRec design = DesignerDataFolderTest.NewDesign("rose.wzx", Guid.Empty);
			string wzx = Path.Combine(Directory.CreateDirectory(folder).FullName, "rose.wzx");
			ProjectExport.SaveWZX(design.Design, wzx, design.ID.Value);
			var package = new Package { Name = "Roses", ID = Guid.NewGuid(), PackageType = Types.PackageType.Content.guid, Version = "2" };
			package.AddFolder("FOLDER_Projects", "Projects");
			package.AddFile("PROJECT_" + design.ID, "rose.wzx", "Projects", "@PROJECT", File.ReadAllBytes(wzx));
			package.SetProperty("PROP_LicenseID", "0");
			// Save returns the empty string when it succeeds. The callback given here ignores
			// progress reports.
			Assert.Equal(string.Empty, package.Save(wzx + ".wizpkg", null, (command, name, detail) => { }));
			using (var zip = Ionic.Zip.ZipFile.Read(wzx + ".wizpkg"))
				zip.ExtractAll(Path.Combine(folder, "server", "packages", "Roses"));

			InstallCompleteEventArgs installed = null;
			// Stores the event arguments of the first finished install, so the step below can wait
			// for it and the asserts can check its Error.
			DesignerGlobals.CustomerPackages.InstallComplete = (sender, e) => installed = e;
			using (new LicenceRegistry())
			using (var server = new WebServicesStandIn(Path.Combine(folder, "server")))
			{
				webServicesUrl = server.Url;
				try
				{
					Run<frmControlPage>(new string[0], page =>
					{
						Assert.IsType<ucBrowse>(page.ControlPanel);
						// Waits up to 600 times 50 ms, about 30 seconds, pumping messages so that
						// work posted to this thread can run.
						for (int i = 0; i < 600 && installed == null; i++)
						{
							Application.DoEvents();
							Thread.Sleep(50);
						}
					});
				}
				finally
				{
					// Cleared in finally because CustomerPackages is global and would still call
					// into this test from the next one.
					DesignerGlobals.CustomerPackages.InstallComplete = null;
				}
				Assert.Contains(server.Requests, r => r.Contains("/customerpackages/DEMO"));
			}
			Assert.Equal(PackageImportError.None, installed.Error);
			AssetRec asset = AssetRec.LoadAsset(design.ID.Value);
			Assert.True(asset.IsPackageFile());
			// 16 is the outside width the saved design was made with, so the asset resolves to
			// that same project.
			Assert.Equal(16, ((TProjectRec)AssetFactory.ResolveProjectFromAsset(asset)).OutsideWidth);
		}

		[Fact]
		public void TheStartTakesTheSkusOfTheVendorsTheCustomerSubscribesToFromTheProductServer()
		{
			using (var registry = new LicenceRegistry())
			using (var server = new WebServicesStandIn())
			{
				// A licence identity and customer are written, and a subscription is added by a
				// direct HTTP request before the start runs. The start in /Admin mode then needs
				// no step of its own.
				registry.WriteIdentity(7);
				registry.WriteCustomer("CW7D2Q");
				new System.Net.WebClient().DownloadString(server.Url + "/addcustomersubscription/CW7D2Q/6f1d2c3e-1a4b-4c5d-9e8f-101112131402");
				webServicesUrl = server.Url;
				Run<frmAdmin>(new[] { "/Admin" }, admin => { });
			}
			var skus = new SkuCache();
			skus.LoadAll();
			Assert.Contains(skus.List, s => s.Sku == "CM-4010" && s.VendorName == "Cedar Matboard");
			Assert.DoesNotContain(skus.List, s => s.VendorName == "Northfield Mouldings");
		}
	}

	public class ProgramBrowseTests : ProgramTest
	{
		private static ucBrowse Browser(Form page)
		{
			// Pumps messages 100 times, 20 ms apart (about 2 seconds), so the browser can fill its
			// list before it is used.
			var browse = Assert.IsType<ucBrowse>(Assert.IsType<frmControlPage>(page).ControlPanel);
			for (int i = 0; i < 100; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return browse;
		}

		/// <summary>
		/// A 16 by 20 design in a folder of designs, saved before the start.
		/// </summary>
		private string SaveDesign()
		{
			CommonGlobals.InitializeLocalDb();
			// The directory path is stored with a trailing separator, and OpenMats below looks up
			// tree nodes by that same form.
			var designs = new RepositoryRec { Id = Guid.NewGuid(), DirectoryPath = Directory.CreateDirectory(Path.Combine(folder, "Designs")).FullName + Path.DirectorySeparatorChar };
			designs.Save();
			TProjectRec design = DesignerDataFolderTest.NewDesign("rose.wzx", designs.Id);
			ProjectExport.SaveWZX(design.Design, design.GetFullFilePath(), design.ID.Value);
			return design.GetFullFilePath();
		}

		private static void Pick(Form page, string button)
		{
			((ListView)Find(Browser(page), "lvPreview")).SelectedIndices.Add(0);
			Application.DoEvents();
			Click(page, button);
		}

		/// <summary>
		/// Presses a button of a window after the step returns, so the window it opens is the next
		/// step's.
		/// </summary>
		private static void Later(Form form, string button, bool mouseDown = false)
		{
			// BeginInvoke runs the press after the step returns. The start timer does not tick
			// while its own handler runs, so a modal window opened inside the step would never be
			// handed to the next step. mouseDown raises OnMouseDown at (5, 5) with the left button
			// instead of a click.
			form.BeginInvoke((Action)(() =>
			{
				if (mouseDown)
					Raise(Find(form, button), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				else
					Click(form, button);
			}));
		}

		/// <summary>
		/// A 16 by 20 mat with an 8 by 10 opening made in the new design window.
		/// </summary>
		private static void MakeMat(Form newDesign)
		{
			// The four spin boxes get 16, 20, 8 and 10, the sizes the summary names.
			foreach (var (name, size) in new[] { ("edOutsideWidth", 16), ("edOutsideHeight", 20), ("edOpeningWidth", 8), ("edOpeningHeight", 10) })
				((WizUpDown2)Find(newDesign, name)).Value = size;
			Click(newDesign, "btnOK");
		}

		[Fact]
		public void ADesignPickedToEditOpensTheNewDesignWindowWhoseDesignIsSavedAndListed()
		{
			SaveDesign();
			// The steps are: the browser's pick opens the new design window, the mat is made, the
			// save window stores it, and the browser is back to list both designs.
			Run(new string[0], page => Pick(page, "btnView"), newDesign =>
			{
				Assert.IsType<frmNewDesign>(newDesign);
				MakeMat(newDesign);
			}, save =>
			{
				Assert.IsType<frmSaveAsset>(save);
				((WizButton)Find(save, "btnRepo")).PopupMenu.Items[0].PerformClick();
				Find(save, "edName").Text = "new rose";
				Click(save, "btnSave");
			}, page =>
			{
				var list = (ListView)Find(Browser(page), "lvPreview");
				// The list is virtual, so items are read by index up to VirtualListSize.
				// Lowercasing makes the comparison ignore case.
				Assert.Equal(new[] { "new rose.wzx", "rose.wzx" }, Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text.ToLower()).OrderBy(t => t));
			});
		}

		/// <summary>
		/// Shows the Mats folder of the program's own folder, the repository the start makes.
		/// </summary>
		private static ListView OpenMats(Form page)
		{
			var tree = (TreeView)Find(Browser(page), "tvDirectory");
			// Tree nodes are found by key, the full folder path with a trailing separator.
			tree.SelectedNode = tree.Nodes.Find(Path.Combine(RepositoryRec.TorriroRootPath, "Mats") + Path.DirectorySeparatorChar, true)[0];
			return (ListView)Find(Browser(page), "lvPreview");
		}

		[Fact]
		public void ADesignOfTheProgramsOwnFolderPickedToEditIsSavedBesideItWhereTheSaveWindowSuggests()
		{
			CommonGlobals.InitializeLocalDb();
			string rose = Path.Combine(Directory.CreateDirectory(Path.Combine(RepositoryRec.TorriroRootPath, "Mats")).FullName, "rose.wzx");
			ProjectExport.SaveWZX(DesignerDataFolderTest.NewDesign("rose.wzx", Guid.Empty).Design, rose, Guid.NewGuid());
			// Here the save window gets only a name and no folder choice, so the design is saved
			// where the window suggests. The list below compares the names with their exact case.
			Run(new string[0], page =>
			{
				OpenMats(page).SelectedIndices.Add(0);
				Click(page, "btnView");
			}, MakeMat, save =>
			{
				Find(save, "edName").Text = "tulip";
				Click(save, "btnSave");
			}, page =>
			{
				ListView list = OpenMats(page);
				Assert.Equal(new[] { "rose.WZX", "tulip.WZX" }, Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).OrderBy(t => t));
			});
		}

		[Fact]
		public void ABoxMadeOnTheNewDesignWindowsBoxTabIsSavedAsABoxWithItsCreaseTool()
		{
			string designs = Path.GetDirectoryName(SaveDesign());
			// The example box plug-in file is copied into the designs folder and saved as an asset
			// before InitPlugins runs, so the start can find it.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "bin", "Plugins", "ExampleBox.wpb"), Path.Combine(designs, "tray.wpb"));
			Assert.True(AssetFactory.CreateAssetFromFile(Path.Combine(designs, "tray.wpb"), RepositoryRec.FindRepositoryByPath(designs)).SaveAsset());
			DesignerGlobals.PluginTemplates.InitPlugins();
			Run(new string[0], page => Pick(page, "btnView"), newDesign =>
			{
				Click(newDesign, "btnNavBox");
				// The thickness is set to DesignerGlobals.Defaults.BoxCreaseThreshold, and with
				// that thickness the saved box must use the scoring tool.
				foreach (var (name, size) in new[] { ("edBoxHeight", 8f), ("edBoxWidth", 10f), ("edBoxDepth", 2f), ("edBoxThickness", DesignerGlobals.Defaults.BoxCreaseThreshold) })
					((WizUpDown2)Find(newDesign, name)).Value = size;
				Click(newDesign, "btnOK");
			}, save =>
			{
				((WizButton)Find(save, "btnRepo")).PopupMenu.Items[0].PerformClick();
				Find(save, "edName").Text = "tray";
				Click(save, "btnSave");
			});
			// BoxPlugins is global and is cleared so the next test does not find this plug-in.
			DesignerGlobals.PluginTemplates.BoxPlugins = null;
			var box = (TBoxProjectRec)AssetFactory.ResolveProjectFromAsset(AssetRec.LoadAssetByFileName(Path.Combine(designs, "tray.WBX")));
			// Height 8 and width 10 come out as an outside width of 10 and an outside height of 8.
			Assert.Equal((10f, 8f), (box.OutsideWidth, box.OutsideHeight));
			Assert.Equal(BoxCreaseToolType.ScoringTool, box.SetupInfo.CreaseTool);
		}

		[Fact]
		public void TheCutScreenOfAPickedDesignOpensTraceOnItsPathsAndNestingOnTheDesign()
		{
			SaveDesign();
			// The steps are: cut screen, trace window (opened by mouse down), then the cut screen
			// again once the trace window is closed, then the nesting window.
			Run(new string[0], page => Pick(page, "btnSendToCMC"), cut =>
			{
				Assert.IsType<frmCutPreview>(cut);
				Later(cut, "btnTrace", true);
			}, trace =>
			{
				Assert.IsType<frmPathTrace>(trace);
				trace.Close();
			}, cut =>
			{
				Assert.IsType<frmCutPreview>(cut);
				Later(cut, "btnNesting", true);
			}, nesting =>
			{
				// sheetViewer is a private field of frmNesting and is read by reflection. Its
				// first layout must hold exactly one 16 by 20 design.
				var viewer = (NestViewer)typeof(frmNesting).GetField("sheetViewer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nesting);
				Assert.Equal(new System.Drawing.SizeF(16, 20), Assert.Single(viewer.NestLayout[0]).OutsideSize);
			});
		}

		[Fact]
		public void TheLicenceWindowOfTheCutScreenShowsNoCornersLogWhenTheServiceRefuses()
		{
			SaveDesign();
			using (var registry = new LicenceRegistry())
			using (var server = new WebServicesStandIn())
			{
				registry.WriteIdentity(7);
				registry.WriteCustomer("CW7D2Q");
				webServicesUrl = server.Url;
				Run(new string[0], page => Pick(page, "btnSendToCMC"), cut => Later(cut, "btnLicense"), licence =>
				{
					Assert.IsType<frmLicense>(licence);
					Click(licence, "btnViewCornersLog");
					// Waits up to 5 seconds for the process to print a corners-log request that
					// ended with 403. After that request no logs window may be open.
					Assert.True(SpinWait.SpinUntil(() => server.Requests.Any(r => r.Contains("/licenseservice/customercornerslog/CW7D2Q/") && r.EndsWith("403")), 5000));
					Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmLogs);
				});
			}
		}

		[Fact]
		public void AFileTheStartIsGivenOpensInTheCutScreenWhenTheExplorerActionIsCut()
		{
			string file = SaveDesign();
			// The launch mode is saved before Run, which clears Defaults, so the start finds Cut
			// only in the saved settings.
			DesignerGlobals.Defaults.LaunchMode = LaunchMode.Cut;
			DesignerGlobals.Defaults.SaveDesignerSettings();
			Run(new[] { file }, cut => Assert.IsType<frmCutPreview>(cut));
		}
	}

	public class ProgramAdminTests : ProgramTest
	{
		private static readonly string[] Admin = { "/Admin" };

		private static WizRecordList Records(BaseAdmin page)
		{
			return (WizRecordList)Find(page, "lvRecords");
		}

		private static void Search(BaseAdmin page, string text)
		{
			Find(page, "txtSearchBy").Text = text;
			Raise(Find(page, "txtSearchBy"), "OnKeyDown", new KeyEventArgs(Keys.Return));
		}

		private static TVendorRec AddVendor(frmAdmin admin, string name, string prefix, bool subscribed = true)
		{
			// Add is pressed on the admin window, while the fields are on the page. Single throws
			// unless exactly one vendor has the name.
			VendorDetails vendors = Open<VendorDetails>(admin);
			Click(admin, "btnAdd");
			Find(vendors, "edName").Text = name;
			Find(vendors, "edPrefix").Text = prefix;
			((CheckBox)Find(vendors, "chkSubscribed")).Checked = subscribed;
			Save(admin);
			return ProductGlobals.Vendors.Single(v => v.CompanyName == name);
		}

		[Fact]
		public void AVendorIsAddedAndEdited()
		{
			Run<frmAdmin>(Admin, admin =>
			{
				TVendorRec vendor = AddVendor(admin, "Acme Mouldings", "AC");
				Assert.Equal("AC", new TVendorList().FindVendor(vendor.ID.Value).Prefix);
				AddVendor(admin, "Birch Frames", "BF", false);

				VendorDetails page = Open<VendorDetails>(admin);
				WizRecordList records = Records(page);
				// Selects the row whose record has the first vendor's ID, so the edit is made to
				// that vendor.
				records.SelectedIndex = records.Items.Cast<WizRecordListItem>().ToList().FindIndex(i => ((TVendorRec)i.Record).ID == vendor.ID);
				Find(page, "edNotes").Text = "ships on Fridays";
				Save(admin);

				Assert.Equal("ships on Fridays", new TVendorList().FindVendor(vendor.ID.Value).Notes);
				var stored = new TVendorList();
				stored.LoadAll();
				Assert.Equal(2, stored.Count);
			});
		}

		[Fact]
		public void ANewVendorDeletedBeforeItIsSavedIsDroppedFromTheList()
		{
			Run<frmAdmin>(Admin, admin =>
			{
				VendorDetails page = Open<VendorDetails>(admin);
				Click(admin, "btnAdd");
				Click(admin, "btnDelete");
				Assert.Empty(Records(page).Items.Cast<WizRecordListItem>());
			});
		}

		[Fact]
		public void AfterARestartTheVendorsPageListsTheSavedVendorsAndRefusesANameTwice()
		{
			// Two starts over the same data folder. The second sees only what the first saved.
			Run<frmAdmin>(Admin, admin =>
			{
				AddVendor(admin, "Acme Mouldings", "AC");
				AddVendor(admin, "Birch Frames", "BF", false);
			});
			Run<frmAdmin>(Admin, admin =>
			{
				VendorDetails page = Open<VendorDetails>(admin);
				// With cbShowSubscribed unchecked, the unsubscribed Birch Frames is listed as
				// well, which gives the count of 2.
				Assert.False(((CheckBox)Find(page, "cbShowSubscribed")).Checked);
				Assert.Equal(2, Records(page).Items.Count);
				Click(admin, "btnAdd");
				Find(page, "edName").Text = "birch frames";
				// Save is clicked directly, not through Save(admin): the name matches an existing
				// one apart from case, and the saved count must stay 2.
				Click(admin, "btnSave");
			});
			var stored = new TVendorList();
			stored.LoadAll();
			Assert.Equal(2, stored.Count);
		}

		[Fact]
		public void AFrameAndAMatWithASkuAreAddedFoundBySearchAndDeleted()
		{
			Run<frmAdmin>(Admin, admin =>
			{
				TVendorRec vendor = AddVendor(admin, "Acme Mouldings", "AC");
				AddFoundAndDeleted<ProductsFrames>(admin, vendor, "AC-OAK-1", "updwnFrameWidth");
				AddFoundAndDeleted<ProductsMats>(admin, vendor, "AC-MAT-7", "updwnMatWidth", "updwnMatHeight");
			});
		}

		/// <summary>
		/// Adds a product for the vendor with the given SKU, with each named size set to 2. Its
		/// product ID is then read back from the SKU cache.
		/// </summary>
		private static void AddFoundAndDeleted<T>(frmAdmin admin, TVendorRec vendor, string sku, params string[] sizes) where T : ProductBaseAdmin
		{
			T page = Open<T>(admin);
			Click(admin, "btnAdd");
			ComboBox vendors = (ComboBox)Find(page, "cbVendor");
			vendors.SelectedItem = vendors.Items.OfType<TVendorRec>().Single(v => v.ID == vendor.ID);
			Find(page, "txtVendorSKU").Text = sku;
			Find(page, "txtDescription").Text = "Oak " + sku;
			foreach (string size in sizes)
				((WizUpDown2)Find(page, size)).Value = 2;
			Save(admin);
			var skus = new SkuCache();
			skus.LoadAll();
			Guid id = skus.List.Single(s => s.Sku == sku).ProductID.Value;

			// Going to another page and back reopens the product page, so its list is built again
			// from what was saved.
			Open<VendorDetails>(admin);
			page = Open<T>(admin);
			// A lowercase search still finds the one product with that ID, and a text that matches
			// nothing empties the list.
			Search(page, sku.ToLower());
			WizRecordListItem found = Assert.Single(Records(page).Items.Cast<WizRecordListItem>());
			Assert.Equal(id, ((ProductCacheItem)found.CacheItem).ID);
			Search(page, "no such sku");
			Assert.Empty(Records(page).Items.Cast<WizRecordListItem>());

			Search(page, sku);
			// The product is deleted while it is the only row shown. After that, neither the list,
			// a second search, the SKU cache nor the product list finds it.
			Click(admin, "btnDelete");
			Assert.Empty(Records(page).Items.Cast<WizRecordListItem>());
			Search(page, sku);
			Assert.Empty(Records(page).Items.Cast<WizRecordListItem>());
			Assert.Null(new SkuCache().FindSku(id));
			Assert.Null(new ProductPocoList().FindProduct(id));
		}

		[Fact]
		public void SubscribingToAVendorOnTheSubscriptionPageCachesItsSkus()
		{
			using (var registry = new LicenceRegistry())
			using (var server = new WebServicesStandIn())
			{
				registry.WriteIdentity(7);
				registry.WriteCustomer("CW7D2Q");
				// Reads the written identity back, so the customer ID the page uses is checked
				// before the start.
				Assert.Equal("CW7D2Q", TWizLicense.ReadLicenseIndentity(false).CustomerID);
				webServicesUrl = server.Url;
				Run<frmAdmin>(Admin, admin =>
				{
					VendorSubscription page = Open<VendorSubscription>(admin);
					var all = (ListBox)Find(page, "lbVenAll");
					// Cedar Matboard is chosen from all the vendors the page lists.
					all.SelectedItem = all.Items.Cast<TVendorRec>().Single(v => v.CompanyName == "Cedar Matboard");
					Click(page, "btnAddSub");
					Assert.Equal("Cedar Matboard", ((ListBox)Find(page, "lbVenSub")).Items.Cast<TVendorRec>().Single().CompanyName);
				});

				var skus = new SkuCache();
				skus.LoadAll();
				Assert.Contains(skus.List, s => s.Sku == "CM-4010" && s.VendorName == "Cedar Matboard");
				Assert.DoesNotContain(skus.List, s => s.VendorName == "Northfield Mouldings");
				// The subscribed vendor's SKU shows up in the SKU cache and in the full mats
				// cache. The process's subscriptions.json holds the customer.
				Assert.Contains(ProductGlobals.MatsFull.Cache.Cast<ProductCacheItem>(), c => c.Sku == "CM-4010");
				Assert.Contains("CW7D2Q", File.ReadAllText(Path.Combine(server.Records, "subscriptions.json")));
			}
		}

		[Fact]
		public void WithoutALicenceIdentityTheSubscriptionPageSyncsNothingAndItsButtonsStayDisabled()
		{
			Run<frmAdmin>(Admin, admin =>
			{
				VendorSubscription page = Open<VendorSubscription>(admin);
				// No identity is written here, so add and remove stay disabled while sync can
				// still be clicked.
				Assert.False(Find(page, "btnAddSub").Enabled || Find(page, "btnRemoveSub").Enabled);
				Assert.True(Find(page, "btnSyncSubscriptions").Enabled);
				Click(page, "btnSyncSubscriptions");
			});
		}

		[Fact]
		public void TheConnectionAndLocalePagesSaveAChangedValue()
		{
			Run<frmAdmin>(Admin, admin =>
			{
				SettingsConnection connection = Open<SettingsConnection>(admin);
				Find(connection, "edWebServicesURL").Text = "http://127.0.0.1:1";
				// The web services address is saved by its own button, and the phone format by the
				// admin window's Save.
				Click(connection, "btnSaveWebServicesURL");
				SettingsLocale locale = Open<SettingsLocale>(admin);
				Find(locale, "edPhoneFormat").Text = "(###) ###-####";
				Save(admin);

				var webServices = new WebServicesSettings();
				webServices.Load();
				Assert.Equal("http://127.0.0.1:1", webServices.BaseURL);
				// After the settings are loaded again, reopening each page must show the values
				// that were saved.
				CommonGlobals.Store.LoadSettings();
				Assert.Equal("(###) ###-####", Find(Open<SettingsLocale>(admin), "edPhoneFormat").Text);
				Assert.Equal("http://127.0.0.1:1", Find(Open<SettingsConnection>(admin), "edWebServicesURL").Text);
			});
		}
	}

	/// <summary>
	/// A vendor subscription the cloud refuses, on the admin window's subscription page.
	/// </summary>
	public class ProgramAdminSubscriptionTests : ProgramTest
	{
		[Fact]
		public void AVendorTheCloudFailsToSubscribeStaysUnsubscribed()
		{
			using (var registry = new LicenceRegistry())
			{
				registry.WriteIdentity(7);
				registry.WriteCustomer("CW7D2Q");
				// webServicesUrl stays at its default port, where nothing listens, so the
				// subscription request fails.
				Run<frmAdmin>(new[] { "/Admin" }, admin =>
				{
					VendorDetails details = Open<VendorDetails>(admin);
					Click(admin, "btnAdd");
					Find(details, "edName").Text = "Acme Mouldings";
					Find(details, "edPrefix").Text = "AC";
					((CheckBox)Find(details, "chkSubscribed")).Checked = false;
					Save(admin);

					VendorSubscription page = Open<VendorSubscription>(admin);
					var all = (ListBox)Find(page, "lbVenAll");
					var vendor = all.Items.Cast<TVendorRec>().Single(v => v.CompanyName == "Acme Mouldings");
					all.SelectedItem = vendor;
					Click(page, "btnAddSub");
					// After the failed request, the page lists no subscription, and neither the
					// page's record nor the global vendor list marks the vendor as subscribed.
					Assert.Empty(((ListBox)Find(page, "lbVenSub")).Items);
					Assert.False(vendor.IsSubscribed);
					Assert.False(ProductGlobals.Vendors.Single(v => v.ID == vendor.ID).IsSubscribed);
				});
			}
		}
	}
}
