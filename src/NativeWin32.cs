/*
 * Declares user32 entry points for walking the top-level windows down from the desktop, reading
 * each one's visibility and title, and bringing one to the front.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace VeldeDex
{
	/// <summary>
	/// The user32 calls with which button2_Click finds the window to paste into.
	/// </summary>
	public class NativeWin32
	{
		/// <summary>
		/// These are the Win32 GetWindow commands: GW_CHILD on the desktop gives the topmost
		/// top-level window, and GW_HWNDNEXT steps to the window below it in z-order.
		/// </summary>
		public const int GW_HWNDNEXT = 2;
		public const int GW_CHILD = 5;

		[DllImport("user32.dll")]
		public static extern int GetDesktopWindow();
		[DllImport("user32.dll")]
		public static extern int GetWindow(int hWnd, int uCmd);
		[DllImport("user32.dll")]
		public static extern int IsWindowVisible(int hWnd);
		[DllImport("user32.dll")]
		public static extern int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount);
		[DllImport("user32.dll")]
		public static extern int FindWindow(string lpClassName, string lpWindowName);
		[DllImport("user32.dll")]
		public static extern bool SetForegroundWindow(int hWnd);
	}
}
