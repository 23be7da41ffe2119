using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using PagerTool;

/// <summary>
/// A caller's use of the library: transmitter rows of labels and sensor combo boxes on a tab page,
/// the progress dialog and the print selection dialog. Started with /targetdir=DIR/ [/NoDriver=VALUE]
/// it does an install host's part for InstallHelper instead.
/// </summary>
static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			RunAfterInstall(args);
			return;
		}
		ResourceManager rm = new ResourceManager("PagerTool.Strings", typeof(ProgressDlg).Assembly);
		Form form = new Form { Text = "PagerTool example", Width = 420, Height = 200 };
		TabControl tabs = new TabControl { Dock = DockStyle.Fill };
		TabPage page = new TabPage("Zenders");
		tabs.TabPages.Add(page);
		form.Controls.Add(tabs);

		MyCustomControlLb labels = new MyCustomControlLb(page, 10, -20);
		MyCustomControlComb sensors = new MyCustomControlComb(page, 100, -24);
		string[] names = { "Zender 1", "Zender 2", "Zender 3" };
		for (int i = 0; i < names.Length; i++)
		{
			labels.AddNewLabel("zender" + (i + 1), names[i]);
			sensors.AddNewButton("").SelectedIndex = i;
		}
		labels.AddAdditionalControl("extra", 0, 340, labels[0].Top);
		sensors.AddAdditionalControl("", 1, 225, sensors[1].Top, 100).Items.Add("Assistentie");
		form.Show();

		ProgressDlg progress = new ProgressDlg(rm);
		progress.Show();
		progress.initProgress(names.Length, 0, 1, 1);
		for (int i = 0; i < names.Length; i++)
		{
			Application.DoEvents();
			Thread.Sleep(500);
			progress.stepProgress();
		}
		Application.DoEvents();
		progress.Close();

		PrintSettings settings = new PrintSettings();
		using (selectPrintDlg dlg = new selectPrintDlg(rm, settings, 1))
		{
			if (dlg.ShowDialog(form) == DialogResult.OK)
			{
				Console.WriteLine("bPrintZenders={0} bPrintSettings={1} bPrintLog={2} iLogPrintStart={3} iLogPrintEnd={4} isPreview={5}",
					settings.bPrintZenders, settings.bPrintSettings, settings.bPrintLog, settings.iLogPrintStart, settings.iLogPrintEnd, dlg.isPreview);
			}
			else
			{
				Console.WriteLine("Print cancelled");
			}
		}
		Application.Run(form);
	}

	/// <summary>
	/// The install host's part: Mono's installutil rejects /key=value options and its Install leaves
	/// Context null, so the parameters are filled here and the install events raised as a host does.
	/// </summary>
	static void RunAfterInstall(string[] args)
	{
		InstallContext context = new InstallContext();
		foreach (string arg in args)
		{
			string[] pair = arg.TrimStart('/').Split(new[] { '=' }, 2);
			context.Parameters[pair[0]] = pair.Length > 1 ? pair[1] : "";
		}
		InstallHelper helper = new InstallHelper();
		helper.Context = context;
		IDictionary state = new Hashtable();
		foreach (string step in new[] { "OnBeforeInstall", "OnAfterInstall" })
		{
			typeof(Installer).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(helper, new object[] { state });
		}
	}
}
