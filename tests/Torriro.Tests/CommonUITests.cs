// Tests of Torriro.Common.UI's licence screens: a clean machine reads as unlicensed after the demo
// screen, and the trial and subscription day thresholds of the expiry notice. The modal dialogs are
// closed by the test itself once shown. Forms need a display: run under xvfb-run.
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torriro.Common.Core;
using Torriro.Common.UI;
using Xunit;

namespace Torriro.Tests
{
	[CollectionDefinition("Dialogs", DisableParallelization = true)]
	public class DialogsCollection { }

	internal static class Dialogs
	{
		/// <summary>
		/// Runs the action and counts the dialogs of type T it shows, closing each one when it
		/// appears.
		/// </summary>
		public static int Count<T>(Action action) where T : Form
		{
			int shown = 0;
			Thread thread = Thread.CurrentThread;
			EventHandler closeDialogs = (sender, e) =>
			{
				if (Thread.CurrentThread != thread)
					return;
				foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToArray())
				{
					shown++;
					form.Close();
				}
			};
			Application.Idle += closeDialogs;
			try
			{
				action();
			}
			finally
			{
				Application.Idle -= closeDialogs;
			}
			return shown;
		}
	}

	[Collection("Dialogs")]
	public class CommonUILicenseVerificationTests
	{
		[Fact]
		public void ACleanMachineShowsTheDemoScreenAndIsNotLicensed()
		{
			WizProductCode product = TWizLicense.DesignProductCode;
			Assert.Null(TWizLicense.ReadProductLicenseDetails(product));

			bool licensed = true;
			Assert.Equal(1, Dialogs.Count<frmDemo>(() => licensed = LicenseVerification.IsLicensed(product, TimeoutCheckEvent.Startup)));
			Assert.False(licensed);

			Assert.Equal(0, Dialogs.Count<frmDemo>(() => licensed = LicenseVerification.IsLicensed(product, TimeoutCheckEvent.Startup, false)));
			Assert.False(licensed);
		}
	}

	[Collection("Dialogs")]
	public class CommonUILicenseExpireTests
	{
		// Code 63 ("L3") names no product of the program.
		private const WizProductCode L3 = (WizProductCode)63;

		private static LicenseDetails Licence(WizLicenseMode mode, int days)
		{
			return new LicenseDetails { ProductCode = L3, LicenseMode = mode, Timeout = DateTime.Today.AddDays(days) };
		}

		/// <summary>
		/// The result of the check and how many expiry notices it showed.
		/// </summary>
		private static Tuple<bool, int> Check(LicenseDetails licence, TimeoutCheckEvent timeoutEvent)
		{
			bool result = false;
			int shown = Dialogs.Count<frmLicenseExpire>(() => result = frmLicenseExpire.CheckLicenseTimeout(timeoutEvent, licence, "Design"));
			return Tuple.Create(result, shown);
		}

		[Fact]
		public void ATrialWarnsFromSevenDaysOnceASessionAndFailsOnceExpired()
		{
			Assert.Equal(Tuple.Create(true, 0), Check(Licence(WizLicenseMode.Trial, 8), TimeoutCheckEvent.Startup));
			Assert.Equal(Tuple.Create(true, 1), Check(Licence(WizLicenseMode.Trial, 7), TimeoutCheckEvent.Startup));
			Assert.Equal(Tuple.Create(true, 0), Check(Licence(WizLicenseMode.Trial, 1), TimeoutCheckEvent.AlreadyNotified));
			Assert.Equal(Tuple.Create(false, 1), Check(Licence(WizLicenseMode.Trial, 0), TimeoutCheckEvent.AlreadyNotified));
			Assert.Equal(Tuple.Create(false, 1), Check(Licence(WizLicenseMode.Trial, -3), TimeoutCheckEvent.Startup));
		}

		[Fact]
		public void ASubscriptionIsCheckedOnTheStoredTimeoutAndWarnsBelowTwentyDays()
		{
			Assert.Equal(Tuple.Create(true, 0), Check(Licence(WizLicenseMode.SingleUser, -1), TimeoutCheckEvent.Startup));
			Assert.Equal(Tuple.Create(false, 0), Check(null, TimeoutCheckEvent.Startup));

			using (var registry = new LicenceRegistry())
			{
				registry.WriteDemoEntry("L3", L3);
				// The caller's licence says 100 days; the notice and the result follow the stored one.
				LicenseDetails stale = Licence(WizLicenseMode.FloatConsumptive, 100);
				Func<int, TimeoutCheckEvent, Tuple<bool, int>> stored = (days, timeoutEvent) =>
				{
					Assert.True(TWizLicense.WriteProductLicenseValue(registry.LicenseNum, "TO", (int)DateTime.Today.ToOADate() + days));
					return Check(stale, timeoutEvent);
				};

				Assert.Equal(Tuple.Create(true, 0), stored(20, TimeoutCheckEvent.Startup));
				Assert.Equal(Tuple.Create(true, 1), stored(19, TimeoutCheckEvent.Startup));
				Assert.Equal(Tuple.Create(true, 0), stored(15, TimeoutCheckEvent.AlreadyNotified));
				Assert.Equal(Tuple.Create(true, 1), stored(14, TimeoutCheckEvent.AlreadyNotified));
				Assert.Equal(Tuple.Create(true, 1), stored(1, TimeoutCheckEvent.AlreadyNotified));
				Assert.Equal(Tuple.Create(false, 1), stored(0, TimeoutCheckEvent.AlreadyNotified));
				stale.LicenseMode = WizLicenseMode.FloatNonConsumptive;
				Assert.Equal(Tuple.Create(false, 1), stored(-5, TimeoutCheckEvent.Startup));
			}
		}
	}
}
