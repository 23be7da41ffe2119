/*
 * Runs two setup programs from the install folder after installation; RunInstaller makes setup
 * pick this installer up. The constructor subscribes the install events. AfterInstall calls
 * ShellExecute once for each program. Each run starts the program hidden with redirected streams,
 * treats any line on its standard error as a failure and shows it in a message box. The second
 * program runs whatever the first one's result.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
namespace PagerTool
{
    [RunInstaller(true)]
    public class InstallHelper : Installer
    {
        private Container components;

        public InstallHelper()
        {
            // If InitializeComponent throws, the finally block disposes the base installer before
            // the exception leaves the constructor.
            bool constructed = false;
            try
            {
                InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShellExecute (string executable)
        {
			ProcessStartInfo info = null;
			string line;
            string message;
			Process process = null;
			string target;

			try
			{
				// targetdir is joined to the file name with no separator added, so it must end
				// with one for the path to resolve.
				target = Context.Parameters["targetdir"];

				// A NoDriver parameter equal to FALSE skips starting the program and reports
				// success.
				if (Context.Parameters["NoDriver"] == "FALSE")
				{
					return true;
				}

				info = new ProcessStartInfo(target + executable);
				info.WorkingDirectory = target;
				info.UseShellExecute = false;
				info.CreateNoWindow = true;
				info.RedirectStandardOutput = true;
				info.RedirectStandardError = true;
				info.RedirectStandardInput = true;

				process = new Process();
				process.StartInfo = info;
				process.Start();
				// The setup gets no input, and its stdout is read alongside stderr, so neither blocks.
				process.StandardInput.Close();
				Task<string> output = process.StandardOutput.ReadToEndAsync();

				message = "";

				// ReadLine waits for the first error line or the end of the stream; any line at
				// all counts as failure and becomes the text shown.
				line = process.StandardError.ReadLine();
				if (line != null)
				{
					message = message + line;
					throw new System.Exception(message);
				}

				// Result blocks until standard output has been read to its end.
				StringReader lines = new StringReader(output.Result);
				do
				{
					line = lines.ReadLine();
					if (line != null)
					{
						message = message + line;
						continue;
					}
					else
					{
						break;
					}
				} while (true);

				return true;
			}
			catch (System.Exception e) 
			{ 
				// Any failure, including a program that cannot be started, is shown to the user
				// and turned into false instead of being thrown back to the installer.
				MessageBox.Show(null, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			finally
			{
				if (process != null)
				{
					process.Dispose();
				}
			}
        }
        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        private void InitializeComponent()
        {
            base.BeforeInstall +=new InstallEventHandler(InstallHelper_BeforeInstall);
            base.AfterInstall +=new InstallEventHandler(InstallHelper_AfterInstall);
        }

        private void InstallHelper_BeforeInstall(object sender, InstallEventArgs e)
        {

        }

        private void InstallHelper_AfterInstall(object sender, InstallEventArgs e)
        {
            ShellExecute ("CDM21218_Setup.exe");
            ShellExecute ("PL2303_Prolific_DriverInstaller_v1.14.0_20160802.exe");
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Components are released only on an explicit dispose; the base class is disposed
            // either way, in the finally block even if releasing components throws.
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
