/*
 * Drives Form1 and the built program under an X display, the way a user would. Word and Excel are
 * faked by copies of sleep that run under their process names, and Internet Explorer is faked by a
 * script placed first on PATH. xdotool reads window focus and visibility back from the X server.
 * Sharing the desktop collection with LookupTests keeps these tests from running in parallel with
 * those, so they do not race over the config file, the clipboard or focus.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VeldeDex.Tests
{
	[Collection("desktop")]
	public class DesktopTests
	{
		/// <summary>
		/// xdotool's --name takes a regular expression. The anchors stop it from matching titles
		/// that only contain this text, and the quotes keep the spaced title as one argument.
		/// </summary>
		const string Title = "\"^veldedex Desktop Client$\"";

		static string NewFolder()
		{
			// A GUID-named folder gives every call an empty directory, so copies never collide.
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		/// <summary>Runs a program under that process name, as Word (WINWORD) or Excel (EXCEL) would be.</summary>
		static Process RunAs(string name)
		{
			string program = Path.Combine(NewFolder(), name);
			File.Copy("/bin/sleep", program);
			// Sixty seconds outlasts any test, and each caller kills the process itself.
			return Process.Start(program, "60");
		}

		static Form1 OpenWithAddressSelected()
		{
			// Gives a registered form with the second of the two addresses for ZZ2 3BB selected,
			// the state the paste tests start from.
			Form1 form = Desktop.Open(Desktop.Registered);
			Desktop.Find(form, "ZZ2 3BB");
			Desktop.Get<ListBox>(form, "lstResult").SelectedIndex = 1;
			return form;
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PasteToAnywhereHidesTheProgramAndFocusesTheWindowAbove(bool wordClosedSinceAnEarlierSelection)
		{
			// With true, Word runs while the first address is selected. It is then killed and
			// another address is selected, to show that the button label is worked out again on
			// each selection.
			Process word = wordClosedSinceAnEarlierSelection ? RunAs("WINWORD") : null;
			using (Form1 form = OpenWithAddressSelected())
			using (Form notes = new Form { Text = "Notes" })
			{
				if (word != null)
				{
					word.Kill();
					word.WaitForExit();
					Desktop.Get<ListBox>(form, "lstResult").SelectedIndex = 0;
				}
				// Notes is shown and pumped so it exists on the X server before the paste hides
				// the form.
				notes.Show();
				Application.DoEvents();
				Button paste = Desktop.Get<Button>(form, "button2");
				Assert.Equal("Paste to Anywhere", paste.Text);
				paste.PerformClick();
				// Hidden, not closed: the form is still undisposed here.
				Assert.False(form.Visible);
				// The focused window's name comes from the X server, which proves focus moved to
				// Notes and not merely that the form hid.
				Assert.Equal("Notes", Desktop.Run("xdotool", "getwindowfocus getwindowname"));
			}
		}

		[Fact]
		public void CtrlShiftABringsTheProgramBackAfterExitHidesIt()
		{
			// Sends what closing the earlier tests' forms left queued for the X server.
			Application.DoEvents();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VeldeDex.exe");
			// The program runs as a separate process because the test waits for it to exit.
			Process program = Process.Start(new ProcessStartInfo("mono", exe) { UseShellExecute = false });
			try
			{
				// The 20-second timeout bounds --sync, which otherwise waits with no limit for a
				// matching visible window; the output is the window id.
				string window = Desktop.Run("timeout", "20 xdotool search --sync --onlyvisible --name " + Title);
				Desktop.Run("xdotool", "mousemove --window " + window + " 112 33 click 1");
				Thread.Sleep(1000);
				// Without --sync the search returns at once and prints nothing when no visible
				// window matches, so an empty string means the window is hidden.
				Assert.Equal("", Desktop.Run("xdotool", "search --onlyvisible --name " + Title));
				Desktop.Run("xdotool", "key ctrl+shift+a");
				// The restart ends this instance; xdotool's search fails on windows that go while it looks.
				Assert.True(program.WaitForExit(20000));
				// A new instance must show its window within 20 seconds of the old one exiting.
				Assert.NotEqual("", Desktop.Run("timeout", "20 xdotool search --sync --onlyvisible --name " + Title));
			}
			finally
			{
				// -f matches the whole command line, so this ends the first instance and any
				// restarted one, for which the test holds no Process object.
				Desktop.Run("pkill", "-f " + exe);
			}
		}

		[Theory]
		[InlineData("WINWORD", "Paste to Word")]
		[InlineData("EXCEL", "Paste to Excel")]
		public void PasteToWordOrExcelReachesForTheRunningProgram(string name, string label)
		{
			Process running = RunAs(name);
			try
			{
				using (Form1 form = OpenWithAddressSelected())
				{
					Button paste = Desktop.Get<Button>(form, "button2");
					Assert.Equal(label, paste.Text);
					// The Office types have no COM server behind them, so reaching for the running
					// program fails. The test expects the box to carry a default
					// NotImplementedException message.
					Assert.Equal(new NotImplementedException().Message, Desktop.AnswerMessageBox(paste.PerformClick));
					// The failed paste leaves the form shown, unlike Paste to Anywhere.
					Assert.True(form.Visible);
				}
			}
			finally
			{
				// The kill runs in finally so the sleep copy does not outlive a failed assertion.
				running.Kill();
			}
		}

		[Fact]
		public void ClearEmptiesTheSearch()
		{
			using (Form1 form = OpenWithAddressSelected())
			{
				Button clear = Desktop.Get<Button>(form, "btnClear");
				clear.PerformClick();
				Assert.Empty(Desktop.Get<ListBox>(form, "lstResult").Items);
				Assert.Equal("", Desktop.Get<TextBox>(form, "txtPostcode").Text);
				// Both buttons are disabled once nothing is listed or selected.
				Assert.False(clear.Enabled);
				Assert.False(Desktop.Get<Button>(form, "button2").Enabled);
			}
		}

		[Fact]
		public void CloseAsksBeforeExitingAndExitHides()
		{
			using (Form1 form = Desktop.Open(Desktop.Registered))
			{
				ToolStripMenuItem close = Desktop.Menu(form, "closeToolStripMenuItem");
				// Answering No must leave the form open. Yes then closes and disposes it, whereas
				// Exit only hides it.
				Assert.Equal("Are you sure you want to exit?", Desktop.AnswerMessageBox(close.PerformClick, DialogResult.No));
				Assert.True(form.Visible);
				Desktop.AnswerMessageBox(close.PerformClick, DialogResult.Yes);
				Assert.True(form.IsDisposed);
			}
			using (Form1 form = Desktop.Open(Desktop.Registered))
			{
				Desktop.Menu(form, "exitToolStripMenuItem").PerformClick();
				Assert.False(form.Visible);
				Assert.False(form.IsDisposed);
			}
		}

		[Fact]
		public void ManageAccountAndTheRegisterLinkOpenTheirPagesInInternetExplorer()
		{
			string folder = NewFolder(), opened = Path.Combine(folder, "opened");
			// The script writes the arguments it was started with into the opened file, which is
			// how the test learns the URL.
			File.WriteAllText(Path.Combine(folder, "iexplore"), "#!/bin/sh\necho \"$@\" > " + opened + "\n");
			Desktop.Run("chmod", "+x " + Path.Combine(folder, "iexplore"));
			string path = Environment.GetEnvironmentVariable("PATH");
			// Prepending the folder makes the program find the fake iexplore first; finally
			// restores PATH.
			Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
			Func<Action, string> page = delegate (Action click)
			{
				// Deleting the file first stops a page from the previous click being read.
				File.Delete(opened);
				click();
				// The browser starts asynchronously, so the file is polled up to 50 × 100 ms = 5
				// s. If it never appears, ReadAllText throws and the test fails.
				for (int tries = 0; tries < 50 && !File.Exists(opened); tries++)
					Thread.Sleep(100);
				return File.ReadAllText(opened).Trim();
			};
			try
			{
				// An empty account number keeps the account panel, and with it linkLabel1, on
				// show.
				using (Form1 form = Desktop.Open(""))
				{
					Assert.Equal("http://www.addressfinder.example/AccountMaintainFor.aspx", page(Desktop.Menu(form, "manageAccountToolStripMenuItem").PerformClick));
					LinkLabel link = Desktop.Get<LinkLabel>(form, "linkLabel1");
					// LinkLabel has no PerformClick, so its protected OnLinkClicked is invoked
					// with the first link, which raises LinkClicked as a user's click would.
					MethodInfo onLinkClicked = typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic);
					Assert.Equal("http://www.addressfinder.example/register.aspx", page(() => onLinkClicked.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) })));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
		}
	}
}
