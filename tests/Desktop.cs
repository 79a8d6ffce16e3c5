using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VeldeDex.Tests
{
	[CollectionDefinition("desktop")]
	public class DesktopCollection : ICollectionFixture<LookupService>
	{
	}

	/// <summary>Runs stubs/lookup_service.py on the port that App.config names, for the whole test run.</summary>
	public class LookupService : IDisposable
	{
		readonly Process server;

		public LookupService()
		{
			server = Process.Start(new ProcessStartInfo("python3", Desktop.RepoFile("stubs/lookup_service.py")) { UseShellExecute = false });
			for (int tries = 0; tries < 50; tries++)
			{
				try { new TcpClient("127.0.0.1", 8731).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		public void Dispose()
		{
			if (!server.HasExited)
				server.Kill();
		}
	}

	/// <summary>Drives Form1 as a user would, through its controls, menus and message boxes.</summary>
	static class Desktop
	{
		public const string Registered = "123456789";

		public static string RepoFile(string path)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, path)))
				dir = Path.GetDirectoryName(dir);
			return Path.Combine(dir, path);
		}

		public static string AccountNo
		{
			get { return Setting("AccountNo"); }
			set { Save("AccountNo", value); }
		}

		public static string Setting(string key)
		{
			return Config().AppSettings.Settings[key].Value;
		}

		/// <summary>Saves a setting in the config file that Form1 and the service client read.</summary>
		public static void Save(string key, string value)
		{
			Configuration config = Config();
			config.AppSettings.Settings[key].Value = value;
			config.Save(ConfigurationSaveMode.Modified);
		}

		static Configuration Config()
		{
			return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
		}

		/// <summary>Saves the account number, then creates and shows Form1 as Program does.</summary>
		public static Form1 Open(string accountNo)
		{
			AccountNo = accountNo;
			Form1 form = new Form1();
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static ToolStripMenuItem Menu(Form form, string name)
		{
			ToolStripItemCollection items = Get<MenuStrip>(form, "menuStrip1").Items;
			return (ToolStripMenuItem)(items[name] ?? ((ToolStripMenuItem)items["optionsToolStripMenuItem"]).DropDownItems[name]);
		}

		public static void Find(Form1 form, string postcode)
		{
			Get<TextBox>(form, "txtPostcode").Text = postcode;
			Get<Button>(form, "btnFind").PerformClick();
		}

		/// <summary>Runs the action, answers the message box it shows, and gives that box's text (null when none shows).</summary>
		public static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.OK)
		{
			string text = null;
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form open in new ArrayList(Application.OpenForms))
					if (open.GetType().Name == "MessageBoxForm")
					{
						timer.Stop();
						text = (string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
						open.DialogResult = answer;
					}
			};
			timer.Start();
			action();
			timer.Stop();
			timer.Dispose();
			return text;
		}

		public static string Run(string program, string arguments)
		{
			var run = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = run.StandardOutput.ReadToEnd();
			run.WaitForExit();
			return output.Trim();
		}
	}
}
