/*
 * Tests registration of the account number, postcode search, error messages and address selection
 * through Form1's controls, against the local lookup service. Desktop.Open saves the account
 * number to the shared config file before each form is built, so every form starts from the file's
 * state. The desktop collection keeps these tests from overlapping with DesktopTests over that
 * file.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VeldeDex.Tests
{
	[Collection("desktop")]
	public class LookupTests
	{
		[Fact]
		public void AccountPanelShowsUntilAnAccountNoIsSaved()
		{
			using (Form1 form = Desktop.Open(""))
			{
				Assert.Equal("veldedex Desktop Client", form.Text);
				// An empty saved number shows the panel; any saved number hides it when the form
				// opens.
				Assert.True(Desktop.Get<Panel>(form, "pnlAccount").Visible);
			}
			using (Form1 form = Desktop.Open(Desktop.Registered))
				Assert.False(Desktop.Get<Panel>(form, "pnlAccount").Visible);
		}

		[Fact]
		public void RegisteredAccountNoIsSavedAndThePanelHides()
		{
			using (Form1 form = Desktop.Open(""))
			{
				Desktop.Get<TextBox>(form, "txtAccountNo").Text = Desktop.Registered;
				// Saving a registered number shows a box, writes the number to the config file and
				// hides the panel.
				string message = Desktop.AnswerMessageBox(() => Desktop.Get<Button>(form, "btnSave").PerformClick());
				Assert.Equal("Account No has been saved...", message);
				Assert.Equal(Desktop.Registered, Desktop.AccountNo);
				Assert.False(Desktop.Get<Panel>(form, "pnlAccount").Visible);
			}
		}

		[Theory]
		[InlineData("", "Please enter numeric 9-digit Account No")]
		[InlineData("12345", "Please enter numeric 9-digit Account No")]
		[InlineData("111111111", "This Account No is not yet registered with us..")]
		public void AccountNoThatIsNotNineDigitsOrNotRegisteredIsRefused(string accountNo, string error)
		{
			using (Form1 form = Desktop.Open(""))
			{
				Desktop.Get<TextBox>(form, "txtAccountNo").Text = accountNo;
				Desktop.Get<Button>(form, "btnSave").PerformClick();
				Assert.Equal(error, Desktop.Get<Label>(form, "lblError").Text);
				// A refused number leaves the config file's value empty.
				Assert.Equal("", Desktop.AccountNo);
				Assert.True(Desktop.Get<Panel>(form, "pnlAccount").Visible);
			}
		}

		[Fact]
		public void FindListsTheAddressesOfEachPostcodeSearched()
		{
			using (Form1 form = Desktop.Open(Desktop.Registered))
			{
				ListBox results = Desktop.Get<ListBox>(form, "lstResult");
				// Lower-case input and input with no space both find results.
				Desktop.Find(form, "zz1 1aa");
				// The three addresses must come back in the service's order.
				Assert.Equal(new object[] { "1 High Street, Exampleton", "2 High Street, Exampleton", "Flat 2, 3 High Street, Exampleton" }, results.Items.Cast<object>());
				Desktop.Find(form, "ZZ23BB");
				Assert.Equal(2, results.Items.Count);
				// An entry with an organisation starts with the organisation name.
				Assert.Equal("Acme Widgets Ltd, Riverside House, Mill Lane, Upper Dale, Sampleford", results.Items[0]);
			}
		}

		[Theory]
		[InlineData(Desktop.Registered, "", "Please enter valid UK Postcode.")]
		[InlineData(Desktop.Registered, "ZZ1", "Please enter valid UK postcode.")]
		[InlineData(Desktop.Registered, "ZZ9 9ZZ", "No matching records found.")]
		[InlineData("111111111", "ZZ1 1AA", "Account No 111111111 is not registered with this service.")]
		public void FindShowsWhyNothingIsListed(string accountNo, string postcode, string message)
		{
			using (Form1 form = Desktop.Open(accountNo))
			{
				Desktop.Find(form, postcode);
				Assert.Empty(Desktop.Get<ListBox>(form, "lstResult").Items);
				Assert.Equal(message, Desktop.Get<Label>(form, "lblAddress").Text);
				// Find is usable again after every outcome, failures included.
				Assert.True(Desktop.Get<Button>(form, "btnFind").Enabled);
			}
		}

		[Fact]
		public void RegisterFindAndSelectShowWhyWhenTheServiceCannotBeReached()
		{
			const string setting = "VeldeDex.VeldeDexwebservice.Lookup", refused = "Connection refused";
			string address = Desktop.Setting(setting);
			using (Form1 form = Desktop.Open(Desktop.Registered))
			{
				Desktop.Find(form, "ZZ2 3BB");
				// Nothing listens on port 1, so every Lookup built after this save gets a refused
				// connection. The first Find ran before the save, so its results can still be
				// selected.
				Desktop.Save(setting, "http://127.0.0.1:1/Lookup.asmx");
				try
				{
					Label message = Desktop.Get<Label>(form, "lblAddress");
					// Selecting an address fetches it by id, which now fails. The message must
					// carry the failure and the cursor must be back to default.
					Desktop.Get<ListBox>(form, "lstResult").SelectedIndex = 1;
					Assert.Contains(refused, message.Text);
					Assert.Equal(Cursors.Default, form.Cursor);
					Desktop.Find(form, "ZZ1 1AA");
					Assert.Contains(refused, message.Text);
					Assert.True(Desktop.Get<Button>(form, "btnFind").Enabled);
					Assert.Equal("veldedex Desktop Client", form.Text);
					// A second, unregistered form checks the save path against the same
					// unreachable service.
					using (Form1 unregistered = Desktop.Open(""))
					{
						Desktop.Get<TextBox>(unregistered, "txtAccountNo").Text = Desktop.Registered;
						Button submit = Desktop.Get<Button>(unregistered, "btnSave");
						submit.PerformClick();
						Assert.Contains(refused, Desktop.Get<Label>(unregistered, "lblError").Text);
						Assert.Equal("", Desktop.AccountNo);
						Assert.True(submit.Enabled);
						Assert.Equal("veldedex Desktop Client", unregistered.Text);
					}
				}
				finally
				{
					// The real address is restored in finally so later tests can reach the
					// service.
					Desktop.Save(setting, address);
				}
			}
		}

		[Theory]
		[InlineData(0, "Acme Widgets Ltd\nRiverside House\nMill Lane\nUpper Dale\nSampleford\nZZ2 3BB")]
		[InlineData(1, "5 Mill Lane\nUpper Dale\nSampleford\nZZ2 3BB")]
		public void SelectingAnAddressCopiesItFormatted(int index, string address)
		{
			using (Form1 form = Desktop.Open(Desktop.Registered))
			{
				Desktop.Find(form, "ZZ2 3BB");
				Desktop.Get<ListBox>(form, "lstResult").SelectedIndex = index;
				// Selection alone copies the address, so the clipboard is read right after it.
				Assert.Equal(address, Clipboard.GetText(TextDataFormat.Text));
				Button paste = Desktop.Get<Button>(form, "button2");
				Assert.True(paste.Enabled);
				// With no Word or Excel running, the label stays "Paste to Anywhere".
				Assert.Equal("Paste to Anywhere", paste.Text);
			}
		}
	}
}
