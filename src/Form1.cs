/*
 * Runs a postcode lookup desktop client. A postcode typed in txtPostcode goes to the Lookup web
 * service with the stored account number; the results fill lstResult, and resultIds keeps each
 * result's service id by list index. Picking an entry fetches the full address by that id, formats
 * it as lines, copies it to the clipboard, and scans running processes to set StrProcessType and
 * the caption of button2. button2 then pastes the clipboard text into a running Word or Excel
 * instance over COM and adds a command bar once, or else brings a visible titled window forward
 * and sends Ctrl+V and Enter. The account number comes from the AccountNo app setting, which
 * btnSave_Click writes after the service accepts it, and WndProc handles a Ctrl+Shift+A hotkey
 * registered in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Excel=Microsoft.Office.Interop.Excel;
using Word=Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
using System.Runtime.InteropServices;
using System.Configuration;
using System.Diagnostics;





namespace VeldeDex
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        public static string appName;
        public static string prevvalue;
        public static System.Collections.Stack applnames;
        public static string appltitle;
        /// <summary>
        /// Only the member names are used in this class: ToString gives "_Word" or "_Excel", which
        /// is what StrProcessType holds and is compared against, and the numeric values are never
        /// read here.
        /// </summary>
        enum ProcessType
        {
            _Word=1,
            _Excel=2,
            _Outlook=3

        }

        /// <summary>
        /// Keeping the button in a field keeps its COM wrapper, and with it the Click subscription,
        /// reachable after AddCommandBar returns.
        /// </summary>
        private Office.CommandBarButton oButton;
        private Office.CommandBar oCommandBar;
        /// <summary>
        /// Both CommandBar methods set and check this flag, so a form instance adds at most one
        /// bar, to whichever application is pasted into first.
        /// </summary>
        private bool oStatus= false;
        private string strAccount=string.Empty;
        
        /// <summary>
        /// Loaded once, at construction, from the executable's config file. btnFind_Click and
        /// btnSave_Click open their own copies instead, so a value saved later is not seen through
        /// this instance.
        /// </summary>
        System.Configuration.Configuration m_Config =
        System.Configuration.ConfigurationManager.OpenExeConfiguration(
            System.Configuration.ConfigurationUserLevel.None);

                                  
        private const int MYKEYID = 0;
        /// <summary>
        /// Holds "_Word", "_Excel" or an empty string. lstResult_SelectedIndexChanged sets it and
        /// button2_Click reads it to choose where to paste.
        /// </summary>
        private string StrProcessType = string.Empty;
        /// <summary>
        /// lstResult_SelectedIndexChanged builds its address in a local of the same name, which
        /// hides this field inside that method.
        /// </summary>
        public System.Text.StringBuilder str = new System.Text.StringBuilder();
        /// <summary>
        /// Maps each list row index (an int) to the service id of that result, as filled by
        /// btnFind_Click.
        /// </summary>
        System.Collections.Hashtable resultIds = new System.Collections.Hashtable();
        string strCheck = string.Empty;
       
        public const int WM_CHAR = 0x0102;
        public const int WM_COPYDATA = 0x4A;
        public const int WM_PASTE = 0x0302;
        public const int WM_SETTEXT = 0x0C;
        /// <summary>
        /// Windows posts this message when a registered hotkey is pressed, with WParam set to the
        /// id given at registration.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// These are bit flags, so MOD_CONTROL+MOD_SHIFT = 2+4 = 6 equals their bitwise OR; adding
        /// a flag twice would not.
        /// </summary>
        private const int MOD_ALT = 0x0001;
        private const int MOD_CONTROL = 0x0002;
        private const int MOD_SHIFT = 0x0004;

        /// <summary>
        /// Binds a system-wide key combination to hWnd; each press then arrives at that window as
        /// WM_HOTKEY with wParam equal to id.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int RegisterHotKey(IntPtr hWnd, int id, int modifier, Keys vk);
         [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Reading this.Handle here creates the window handle, so the hotkey is bound to this
		/// form's window before the form is shown.
		/// </summary>
		public Form1()
		{
            InitializeComponent();
            RegisterHotKey(this.Handle, MYKEYID, MOD_CONTROL+MOD_SHIFT, Keys.A);
			button2.Enabled=false;
            btnClear.Enabled = false;
            // The account panel appears only when the stored AccountNo trims to an empty string;
            // otherwise searches use the stored value directly.
            strAccount = m_Config.AppSettings.Settings["AccountNo"].Value.Trim();
            if (strAccount == string.Empty)
            {
                pnlAccount.Visible = true;
            }
          
		}
		/// <summary>
		/// Looks up the postcode and fills lstResult, keeping resultIds so that list index N maps to the
		/// service id of the Nth result. The account number is re-read from the config file on
		/// every search, so a value saved by btnSave takes effect without a restart. Input under
		/// four characters, or empty, never reaches the service.
		/// </summary>
		void btnFind_Click(object sender, EventArgs e)
		{
            Configuration config =
       ConfigurationManager.OpenExeConfiguration(
           ConfigurationUserLevel.None);
     strAccount = config.AppSettings.Settings["AccountNo"].Value.Trim();
     // resultIds is keyed by list index, so it must be cleared together with lstResult; otherwise resultIds.Add
     // throws on a duplicate key on the second search.
     resultIds.Clear();
     lblAddress.Text = string.Empty;
    this.Text = "Fetching records from internet.......";
    btnFind.Text = "Finding...";
    btnFind.Enabled = false;

    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
    lstResult.Items.Clear();
    // An empty box and text of one to three characters get separate messages. For example, "AB1"
    // has length 3, fails the >3 test, and never reaches the service.
    if (!txtPostcode.Text.Equals(string.Empty))
    {
       if(txtPostcode.TextLength>3)
       {
        try
        {
        VeldeDex.VeldeDexwebservice.Lookup wsLookupService = new VeldeDex.VeldeDexwebservice.Lookup();
        // The call is synchronous on the UI thread, so the form does not respond to input until
        // the service replies or throws.
        VeldeDex.VeldeDexwebservice.InterimResults result = wsLookupService.ByPostCode(txtPostcode.Text, strAccount);
           
           if (result.Results.Length > 0)
           {
               VeldeDex.VeldeDexwebservice.InterimResult entry = result.Results[0];
               // An ErrorMessage on the first result stands for the whole reply: it is shown in
               // lblAddress and none of the results are listed.
               if(entry.ErrorMessage==null)
               { 
               for (int entryIndex = 0; entryIndex < result.Results.Length; entryIndex++)
               {  
                   entry = result.Results[entryIndex];
                    lstResult.Items.Add(entry.Description);
                    // Because lstResult was cleared above, entryIndex is also the row index that
                    // Items.Add gives: result 0 goes to row 0, result 1 to row 1, and so on.
                    resultIds.Add(entryIndex, entry.id);
               }
               // With focus on the list, arrow keys move the selection, and each move raises
               // SelectedIndexChanged and so triggers one more address lookup.
               lstResult.Focus();
               }
               else lblAddress.Text = entry.ErrorMessage;
           }  
           else
           {
                 lblAddress.Text = "No matching records found.";
            }
        }
        catch (Exception ex)
        {
            // A failed call (a network error or a timeout) is shown as the service's own errors are.
            lblAddress.Text = ex.Message;
        }
       }
       else
       {
           lblAddress.Text = "Please enter valid UK postcode.";
            }

    }
    else
    {
        lblAddress.Text = "Please enter valid UK Postcode.";
    }
    // These resets run on every path, a failed call to the web service included.
    btnFind.Enabled = true;
    this.Text = "veldedex Desktop Client";
    this.Cursor = System.Windows.Forms.Cursors.Default;
    btnClear.Enabled = true;
    btnFind.Text = "Find";
		}
		/// <summary>
		/// Pastes the clipboard text, meaning the address copied by the last list selection, into
		/// the target chosen by StrProcessType. The loop over processes matters only for the Word
		/// and Excel branches, which stop at the first process with the matching name. In the
		/// window-walk branch, the first iteration returns as soon as it finds a visible window
		/// with a title.
		/// </summary>
		void button2_Click(object sender, EventArgs e)
		{
            // If the clipboard holds no text, address is empty and nothing but the trailing
            // newline or Enter key reaches the target.
            string address = System.Windows.Forms.Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            foreach (System.Diagnostics.Process p in processes)
            {
			try
			{
                   if (StrProcessType.Equals(ProcessType._Word.ToString()))
                   {
                       // ProcessName carries no ".exe" extension, so the running Word process is
                       // matched by "WINWORD" exactly, case included.
                       if (p.ProcessName.Equals("WINWORD"))
                       {
                          
                           strCheck = "y";
                           Word.Application wdApp;
                           // GetActiveObject attaches to a Word instance already registered as
                           // running rather than starting one. If none is registered it throws,
                           // and the catch below shows the message and moves on to the next
                           // process.
                           wdApp = (Word.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
                           wdApp.Visible = true;
                           wdApp.Activate();
                           
                           wdApp.Options.ConfirmConversions = true;
                           // Characters are typed one at a time with a 25 ms pause each, so a
                           // 40-character address takes at least one second, and its "\n"
                           // separators are typed with it.
                           foreach (char c in address)
                           {
                               wdApp.Selection.TypeText(c.ToString());
                               System.Threading.Thread.Sleep(25);
                           }
                    wdApp.Selection.TypeText("\n");

                           if(wdApp.WindowState==Word.WdWindowState.wdWindowStateMinimize)
                               wdApp.WindowState = Word.WdWindowState.wdWindowStateNormal;
                           System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                           this.Hide();
                           CommandBar(wdApp);
                           // Releasing the wrapper drops this client's reference only; Word keeps
                           // running. The break then ends the process scan.
                           System.Runtime.InteropServices.Marshal.ReleaseComObject(wdApp);
                           wdApp = null;
                           break;
                       }
                       else strCheck = "n";
                       

                   }
                   else if (StrProcessType.Equals(ProcessType._Excel.ToString()))
                   {
                       if (p.ProcessName.Equals("EXCEL"))
                       {

                           strCheck = "y";
                           Excel.Application xlApp;
                           // Attaches to the running Excel instance, and writes into whichever
                           // cell is active in its active window.
                           xlApp = (Excel.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");
                           xlApp.Visible = true; 
                           xlApp.ActiveWindow.Activate();
                           xlApp.ActiveCell.Activate();
                           
                           if (xlApp.WindowState == Microsoft.Office.Interop.Excel.XlWindowState.xlMinimized) xlApp.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
                           // Each character is read back from the cell and appended, so the whole
                           // address lands in one cell. For example, an empty cell gives null +
                           // "A" = "A", and then "A" + "B" = "AB".
                           foreach (char c in address)
                            {
                                Excel.Range range;
                                range = xlApp.ActiveCell;
                                range.Value = range.Value + c.ToString();
                            }
                         // The address is in the cell already: Enter alone moves on, as Word's "\n" does.
                         System.Windows.Forms.SendKeys.Send("{ENTER}");

                            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
                           this.Hide();
                            CommandBar_Excel(xlApp);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                            xlApp = null;
                            break;
                       }
                       else strCheck = "n";
                       
                   }
                   else
                   {

                       // Neither Word nor Excel is the target. The walk starts at the desktop's
                       // first child, the top of the z-order, and GW_HWNDNEXT steps down through
                       // the top-level windows.
                       int hwnd = NativeWin32.GetDesktopWindow();
                       int hwndChild = NativeWin32.GetWindow(hwnd, NativeWin32.GW_CHILD);

                       // Enumarate the child windows
                       while (hwndChild != 0)
                       {
                           // The handle of the window we GEt is our Apps Main window so GET next		
                           if (hwndChild == this.Handle.ToInt32())
                           {
                               hwndChild = NativeWin32.GetWindow(hwndChild, NativeWin32.GW_HWNDNEXT);
                           }

                           // GET Window title
                           if (NativeWin32.IsWindowVisible(hwndChild) != 0)
                           {
                               // Get the window information
                               System.Text.StringBuilder sb = new StringBuilder(1024);
                               // Copies at most sb.Capacity characters of the title into sb.
                               NativeWin32.GetWindowText(hwndChild, sb, sb.Capacity);
                               String strTitle = sb.ToString();
                               // We don't want empty titles
                               if (strTitle.Length > 0)
                               {
                                   // FindWindow returns the first top-level window whose title
                                   // matches exactly, which can be another window when two share a
                                   // title.
                                   int hwndApp = NativeWin32.FindWindow(null,strTitle);
                                   NativeWin32.SetForegroundWindow(hwndApp);
                                   this.Hide();
                                   // Ctrl+V pastes the clipboard into the window just brought
                                   // forward, and Enter follows it; the keys go to whichever
                                   // window is active when they are processed.
                                   System.Windows.Forms.SendKeys.Send("^v{ENTER}");
                                   // Returning here also ends the process loop, so at most one
                                   // window receives the paste.
                                   return;
                               }
                           }

                           hwndChild = NativeWin32.GetWindow(hwndChild, NativeWin32.GW_HWNDNEXT);
                       }  //while	
                   }
           
              
                // Only after the window walk finds no window: in the Word and Excel branches a
                // non-matching process hides nothing, as a match hides this form itself.
                if (StrProcessType.Equals(string.Empty))
                foreach (Form f in Application.OpenForms)
			    {
                    
                    f.Hide();
			    }
			}
			catch(Exception ex)
			{
                // The try sits inside the loop, so an error on one process shows a message box and
                // the scan goes on with the next process.
                MessageBox.Show(ex.Message); 
            }
            }
		}
        
        /// <summary>
        /// Subscribed by CommandBar. Leaving Cancel untouched lets documents close as usual.
        /// </summary>
        private void wd_DocumentBeforeClose(Word.Document Ctrl, ref bool Cancel)
        {

        }
        private void WorkbookBeforeClose(Excel.Workbook Ctrl, ref bool Cancel)
        {

        }
        /// <summary>
        /// Each click of the command bar button starts a new process named VeldeDex; Cancel is left
        /// unchanged.
        /// </summary>
        private void oButton_Click(Office.CommandBarButton Ctrl, ref bool Cancel)
        {
            Process p = new Process();
            p.StartInfo.FileName = "VeldeDex";
            p.Start();
        }
        /// <summary>
        /// Adds the VeldeDex command bar, whose button starts VeldeDex, to Word once.
        /// </summary>
        private void CommandBar(Word.Application wdApp)
        {
            // The flag is shared with CommandBar_Excel, so once a bar has been added to Word, a
            // later paste into Excel adds none.
            if (oStatus) return;
            AddCommandBar(wdApp.CommandBars);
            wdApp.DocumentBeforeClose += new Word.ApplicationEvents4_DocumentBeforeCloseEventHandler(wd_DocumentBeforeClose);
            oStatus = true;
        }
        private void CommandBar_Excel(Excel.Application xlApp)
        {
            if (oStatus) return;
            AddCommandBar(xlApp.CommandBars);
            xlApp.WorkbookBeforeClose += new Excel.AppEvents_WorkbookBeforeCloseEventHandler(WorkbookBeforeClose);
            oStatus = true;
        }
        private void AddCommandBar(Office.CommandBars bars)
        {
            // The arguments are name, position, MenuBar=false and Temporary=true; a temporary bar
            // is removed when the host application closes.
            oCommandBar = bars.Add("VeldeDex", Office.MsoBarPosition.msoBarTop, false, true);
            oButton = (Office.CommandBarButton)oCommandBar.Controls.Add(Office.MsoControlType.msoControlButton);
            oButton.Caption = "VeldeDex";
            oButton.Click += new Office._CommandBarButtonEvents_ClickEventHandler(oButton_Click);
            oCommandBar.Visible = true;
        }
        /// <summary>
        /// Builds a WM_HOTKEY message with WParam set to MYKEYID and passes it straight to WndProc,
        /// as if the hotkey had been pressed. The hotkey test reads only Msg and WParam.
        /// </summary>
        void dialog()
        {
            System.Windows.Forms.Message msg = new System.Windows.Forms.Message();
            msg.HWnd = (System.IntPtr)1639666;
            msg.LParam = (System.IntPtr)4259846;
            msg.Msg = WM_HOTKEY;
            msg.Result = (System.IntPtr)0;
            msg.WParam = (System.IntPtr)MYKEYID;
            this.WndProc(ref msg);
        
        }
        /// <summary>
        /// Called for every message to the form. Only WM_HOTKEY with id MYKEYID is acted on, and
        /// every message, that one included, still goes on to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            

                if (m.Msg == WM_HOTKEY && m.WParam.ToInt32() == MYKEYID)
                {


                    SetForegroundWindow(this.Handle);
                    // Application.Restart shuts the application down and starts a new instance,
                    // and that instance's constructor reads AccountNo again.
                    Application.Restart();
                   if(this.WindowState==FormWindowState.Minimized)  
                    this.WindowState = FormWindowState.Normal;
                    this.Activate();
                    this.Focus();

                }
            
                base.WndProc(ref m);
        }

		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Hiding keeps the form, its registered hotkey and the process alive; a hotkey press
			// then brings the client back.
			this.Hide();
		}
		void lstResult_SelectedIndexChanged(object sender, EventArgs e)
		{ 
       // SelectedIndex is -1 when no row is selected, and then no lookup is made.
       if(lstResult.SelectedIndex>=0)
			{
				Cursor=Cursors.WaitCursor;
				lblAddress.Text="";
				try
				{
				VeldeDex.VeldeDexwebservice.Lookup wsLookupService = new VeldeDex.VeldeDexwebservice.Lookup();
				// resultIds maps the list index to the service id stored by btnFind_Click, so the list
				// must not be re-sorted or edited independently of resultIds.
				VeldeDex.VeldeDexwebservice.AddressResults result = wsLookupService.AddressByID(resultIds[lstResult.SelectedIndex].ToString());
              
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                
               // Only the first address result is used. For example, BuildingNumber "12",
               // ThoroughfareName "High", descriptor "Street", Posttown "Townby", Outcome "AB1"
               // and Incode "2CD", with the other parts blank, give "12 High Street\nTownby\nAB1
               // 2CD". A BuildingNumber of "0" is treated as no number.
               VeldeDex.VeldeDexwebservice.AddressResult entry = result.Results[0];
                if (entry.OrganisationName.Trim() != "") str.Append(entry.OrganisationName.Trim() + "\n");
                if (entry.BuildingNumber.Trim() != "0") str.Append(entry.BuildingNumber.Trim() + " ");
                if (entry.SubbuildingName.Trim() != "") str.Append(entry.SubbuildingName.Trim() + "\n");
                if (entry.BuildingName.Trim() != "") str.Append(entry.BuildingName.Trim() + "\n");
                if (entry.ThoroughfareName.Trim() != "") str.Append(entry.ThoroughfareName.Trim() + " ");
                str.Append(entry.ThoroughfareDescriptor.Trim()+"\n");
                if (entry.DependentLocality.Trim() != "") str.Append(entry.DependentLocality.Trim() + "\n");
                if (entry.Posttown.Trim() != "") str.Append(entry.Posttown.Trim() + "\n");
                if (entry.Outcome.Trim() != "") str.Append(entry.Outcome.Trim() + " ");
                str.Append(entry.Incode.Trim());

				
				Cursor=Cursors.Default;
                   // str always holds at least the "\n" appended after the descriptor, so SetText,
                   // which rejects an empty string, gets non-empty text.
                   System.Windows.Forms.Clipboard.SetText(str.ToString(), System.Windows.Forms.TextDataFormat.Text);
				
                    // Pasting becomes possible only after an address has been copied here.
                    button2.Enabled=true; 
                     System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                     // The first WINWORD or EXCEL process found wins, in process enumeration
                     // order; if neither runs, StrProcessType is cleared so that the paste goes
                     // where the button says, "Paste to Anywhere".
                     foreach (System.Diagnostics.Process p in processes)
                     {
                         try
                         {

                             if (p.ProcessName.Equals("WINWORD"))
                             {
                                 button2.Text = "Paste to Word";
                                 StrProcessType = ProcessType._Word.ToString();
                                 break;
                             }
                             else if (p.ProcessName.Equals("EXCEL"))
                             {
                                 button2.Text = "Paste to Excel";
                                 StrProcessType = ProcessType._Excel.ToString();
                                 break;
                             }
                             else
                             {
                                 button2.Text = "Paste to Anywhere";
                                 StrProcessType = string.Empty;
                             }
                         }

                    catch(Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
				}
				catch (Exception ex)
				{
					// A failed call to the service copies nothing and shows why.
					Cursor=Cursors.Default;
					lblAddress.Text=ex.Message;
				}

			}
			else
			{
				lblAddress.Text="Please select atleast one address from list..";
                
			}
		  
		}
		/// <summary>
		/// resultIds is left as it is. btnFind_Click clears it before refilling the list, so its
		/// old ids cannot be reached through the emptied list.
		/// </summary>
		void btnClear_Click(object sender, EventArgs e)
		{
          lstResult.Items.Clear();
          button2.Enabled = false;
          txtPostcode.Clear();
          txtPostcode.Focus();
          btnClear.Enabled = false;
		}
		void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("Are you sure you want to exit?", "veldedex", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// ToString gives the enum member's name, so "Yes" matches DialogResult.Yes.
			if(result.ToString().Equals("Yes"))
				this.Close();
		}
		void button1_Click(object sender, EventArgs e)
		{ 
			API api=new API();
			api.Show();
			this.Hide();
		}
		
		/// <summary>
		/// Checks that the entry is nine digits and asks the service about it. On any reply other
		/// than "0" it stores that reply, not the typed text, as AccountNo.
		/// </summary>
		void btnSave_Click(object sender, EventArgs e)
		{ 
			if(txtAccountNo.Text.Trim()!="")
			{ 
				if(ValidateNumeric(txtAccountNo.Text.Trim()))
				{ 
                    btnSave.Enabled = false;
                    btnSave.Text = "Processing....";
                    this.Text = "Validating Account No against Database...Please wait.";
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					string strRes=string.Empty;
			        try
			        {
			        VeldeDex.VeldeDexwebservice.Lookup wsLookupService = new VeldeDex.VeldeDexwebservice.Lookup();
			        strRes = wsLookupService.FindAccountNo(txtAccountNo.Text.Trim());
					if(strRes=="0")
					{
						lblError.Text="This Account No is not yet registered with us..";
					}
					else
					{
						System.Configuration.Configuration config =
							System.Configuration.ConfigurationManager.OpenExeConfiguration(
							System.Configuration.ConfigurationUserLevel.None);
						
						// Update the value.
						
						config.AppSettings.Settings["AccountNo"].Value = 
							strRes;
						// Save the configuration file.
						config.Save(ConfigurationSaveMode.Modified);
					 MessageBox.Show("Account No has been saved...","Registered Successfully",MessageBoxButtons.OK,MessageBoxIcon.Information);
					pnlAccount.Visible=false;
					
					}
			        }
			        catch (Exception ex)
			        {
			            // A failed call to the service leaves AccountNo as it was, and the resets below run.
			            lblError.Text = ex.Message;
			        }
				}
				else 
				{
					// For example, "12345678" (eight digits) or "12345678a" fails ValidateNumeric
					// and reaches this message without any call to the service.
					lblError.Text="Please enter numeric 9-digit Account No";
                    this.Text = "veldedex Desktop Client";
				
				}
			}
			else lblError.Text="Please enter numeric 9-digit Account No";
            // These resets run on every path, including the validation failures that never called
            // the service.
            btnSave.Text = "Submit";
            btnSave.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Text = "veldedex Desktop Client";
		}
		void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{ 
			// Starts the process named in FileName with the registration page address as its
			// argument; nothing waits for it to finish.
			Process p=new Process();
			p.StartInfo.FileName="iexplore";
			p.StartInfo.Arguments="http://www.addressfinder.example/register.aspx";
			p.Start();
		}
		
		void manageAccountToolStripMenuItem_Click(object sender, EventArgs e)
		{ 
			Process p=new Process();
			p.StartInfo.FileName="iexplore";
			p.StartInfo.Arguments="http://www.addressfinder.example/AccountMaintainFor.aspx";
			p.Start();
		}
		/// <summary>
		/// The pattern is anchored at both ends, so "123456789" passes while "1234567890" and
		/// "12345 678" fail. IgnoreCase has no effect on digits.
		/// </summary>
		private bool ValidateNumeric(string accountNo)

{
    string strRegex = @"^\d{9}$";
    //local variable of Regex to create a object myRegex with parameter a regualr expression //@"the regualar expreassion"
    Regex myRegex = new Regex(strRegex, RegexOptions.IgnoreCase);
    // matching the input with the created regular expression
    Match myMatch = myRegex.Match(accountNo);
    if (myMatch.Success == false)
    {
        return false;
    }
    else
    {
        //if myMatch.success is true the assigned input is matching the requirement so, return true
        return true;
    }

}

		void txtAccountNo_TextChanged(object sender, EventArgs e)
		{ 
			// Clears the previous error as soon as the user edits the number.
			lblError.Text="";
		}
		void txtAccountNo_KeyDown(object sender, KeyEventArgs e)
		{   
			if (e.KeyCode == Keys.Return)
			{
				// Return runs the same path as the Submit button, with the key event passed on as
				// its EventArgs.
				btnSave_Click(this, e);
			}
		}
		void txtPostcode_KeyDown(object sender, KeyEventArgs e)
		{ 
			if (e.KeyCode == Keys.Return)
			{
				// Return starts the same search as the Find button.
				btnFind_Click(this, e);
			}
		}
		void Form1_Load(object sender, EventArgs e)
		{
            // Restores and activates the window when it first loads, so it comes up focused
            // instead of behind other windows.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            this.Focus();
		}
	}
}
