/*
 * Runs InstallHelper against a fresh temporary target directory filled from the stubs folder;
 * SetUp creates the directory and TearDown deletes it with its contents. The after-install step is
 * reached by reflection because OnAfterInstall is protected, and the tests read drivers.log in the
 * target as the record of which setups ran. The ShellExecute tests check that a setup which prints
 * a lot or waits for input still finishes, and that one which cannot start or writes to stderr
 * returns false after an error box.
 */
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using NUnit.Framework;

namespace PagerTool.Tests
{
	public class InstallHelperTests
	{
		string target;

		[SetUp]
		public void CopyTheStandIns()
		{
			// Ends with a separator because the paths below are built by plain concatenation with
			// file names.
			target = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(target);
			// The stubs folder sits four levels above the test output directory.
			string stubs = Path.Combine(TestContext.CurrentContext.TestDirectory, "..", "..", "..", "..", "stubs");
			foreach (string file in Directory.GetFiles(stubs))
			{
				File.Copy(file, target + Path.GetFileName(file));
			}
		}

		[TearDown]
		public void RemoveTheCopy()
		{
			Directory.Delete(target, true);
		}

		InstallHelper Helper(string noDriver)
		{
			InstallHelper helper = new InstallHelper();
			helper.Context = new InstallContext();
			helper.Context.Parameters["targetdir"] = target;
			helper.Context.Parameters["NoDriver"] = noDriver;
			return helper;
		}

		/// <summary>
		/// Null and lower-case "false" both run the two setups; only the exact text "FALSE" skips
		/// them.
		/// </summary>
		[TestCase(null, new[] { "CDM21218_Setup.exe", "PL2303_Prolific_DriverInstaller_v1.14.0_20160802.exe" })]
		[TestCase("false", new[] { "CDM21218_Setup.exe", "PL2303_Prolific_DriverInstaller_v1.14.0_20160802.exe" })]
		[TestCase("FALSE", new string[0])]
		public void AfterInstallRunsBothSetupsUnlessNoDriverIsExactlyFALSE(string noDriver, string[] ran)
		{
			InstallHelper helper = Helper(noDriver);
			typeof(Installer).GetMethod("OnAfterInstall", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(helper, new object[] { new Hashtable() });

			string log = target + "drivers.log";
			Assert.AreEqual(ran, File.Exists(log) ? File.ReadAllLines(log) : new string[0]);
		}

		[TestCase("loud.exe", "#!/bin/sh\nseq 1 20000\n")]
		[TestCase("asks.exe", "#!/bin/sh\nread answer\n")]
		public void ASetupThatWritesMuchOrWaitsForInputDoesNotHang(string setup, string script)
		{
			File.Copy(target + "CDM21218_Setup.exe", target + setup);
			File.WriteAllText(target + setup, script);
			// Runs on a worker task so that a hang fails the test after 20 seconds instead of
			// blocking the run; the two scripts print 20000 lines or wait on standard input.
			Task<bool> run = Task.Run(() => Helper(null).ShellExecute(setup));

			Assert.IsTrue(run.Wait(20000) && run.Result);
		}

		[TestCase("missing.exe", "")]
		[TestCase("fails.exe", "#!/bin/sh\necho 'no device' >&2\n")]
		public void ASetupThatCannotStartOrWritesToStderrGivesAnErrorBox(string setup, string script)
		{
			if (script != "")
			{
				// A copy of a stand-in keeps its run bit.
				File.Copy(target + "CDM21218_Setup.exe", target + setup);
				File.WriteAllText(target + setup, script);
			}
			string caption = null;
			// A Windows Forms timer ticks on this thread while the modal error box pumps messages,
			// so it can record that box's caption and close it instead of leaving the box waiting
			// for a click.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					caption = form.Text;
					form.Close();
					break;
				}
			};
			timer.Start();
			bool ok = Helper(null).ShellExecute(setup);
			timer.Stop();

			Assert.IsFalse(ok);
			Assert.AreEqual("Error", caption);
		}
	}
}
