namespace VeldeDex
{
	/// <summary>
	/// The form that button1_Click opens. Nothing reaches button1_Click, so it only exists.
	/// </summary>
	public class API : System.Windows.Forms.Form
	{
	}
}
