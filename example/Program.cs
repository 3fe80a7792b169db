// The example host: does the host editor's part for the driver, and no more. It loads the driver, fills the
// store of driver 1, shows a tab per group with the panel that NewGUI gives, and saves them on OK.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

static class Program
{
	static readonly string[] Groups = { "guiportsio", "guimachinesio", "guibitdevice", "guiworddevice", "guidsystemdevice" };

	[STAThread]
	static int Main(string[] args)
	{
		if (args.Length != 1)
		{
			Console.Error.WriteLine("usage: Example.exe SETTINGS.ini");
			return 1;
		}
		var driver = new BradeVel.Drivers.ROCDH485.DriverProperty();
		Console.WriteLine("{0} by {1}", driver.GetPropertyName(1), driver.GetPropertyMakerName(1));

		// The host's driver definition gives the defaults; the settings file, where it exists, the values.
		DriverAPIs store = driver.DriverAPIs(1);
		foreach (var pair in Read(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ROCDH485.ini")))
		{
			store.Defaults[pair.Key] = pair.Value;
		}
		foreach (var pair in File.Exists(args[0]) ? Read(args[0]) : store.Defaults.ToList())
		{
			store.Values[pair.Key] = pair.Value;
		}

		var form = new Form { Text = "ROCDH485", ClientSize = new Size(520, 340) };
		var tabs = new TabControl { Dock = DockStyle.Fill };
		var panels = new List<IDriverControl>();
		foreach (string group in Groups)
		{
			IDriverControl panel = driver.NewGUI(1, group);
			panel.DoDataExchange(false);
			panels.Add(panel);
			var page = new TabPage(group);
			page.Controls.Add((Control)panel);
			tabs.TabPages.Add(page);
		}
		var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
		ok.Click += (sender, e) =>
		{
			foreach (IDriverControl panel in panels)
			{
				panel.DoDataExchange(true);
			}
			File.WriteAllLines(args[0], store.Values.Select(pair => pair.Key + "=" + pair.Value));
			Console.WriteLine(driver.GetPropertySummary(1, "[sio,summary]"));
			Console.WriteLine(driver.GetPropertySummary(1, "[node,summary]"));
			form.Close();
		};
		form.Controls.Add(tabs);
		form.Controls.Add(ok);
		Application.Run(form);
		return 0;
	}

	// The "key=value" lines of a file.
	static List<KeyValuePair<string, string>> Read(string path)
	{
		return File.ReadAllLines(path).Where(line => line.Contains("="))
			.Select(line => new KeyValuePair<string, string>(line.Substring(0, line.IndexOf('=')), line.Substring(line.IndexOf('=') + 1)))
			.ToList();
	}
}
