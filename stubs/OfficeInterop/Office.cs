// Stand-in for the Office interop types (Word, Excel and the Office core command bars), which no
// registry serves: only the members that Form1 uses, with no Office behind them. There is no COM
// here, so Marshal.GetActiveObject never hands out such an object.
namespace Microsoft.Office.Core
{
	public enum MsoBarPosition { msoBarTop = 1 }
	public enum MsoControlType { msoControlButton = 1 }

	public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

	public interface CommandBars
	{
		CommandBar Add(object Name, object Position, object MenuBar, object Temporary);
	}

	public interface CommandBar
	{
		CommandBarControls Controls { get; }
		bool Visible { get; set; }
	}

	public interface CommandBarControls
	{
		CommandBarControl Add(object Type);
	}

	public interface CommandBarControl
	{
		string Caption { get; set; }
	}

	public interface CommandBarButton : CommandBarControl
	{
		event _CommandBarButtonEvents_ClickEventHandler Click;
	}
}

namespace Microsoft.Office.Interop.Word
{
	/// <summary>
	/// Word also defines wdWindowStateMaximize (1), which this stub leaves out.
	/// </summary>
	public enum WdWindowState { wdWindowStateNormal = 0, wdWindowStateMinimize = 2 }

	public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);

	public interface Application
	{
		bool Visible { get; set; }
		Options Options { get; }
		Selection Selection { get; }
		WdWindowState WindowState { get; set; }
		Microsoft.Office.Core.CommandBars CommandBars { get; }
		event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
		void Activate();
	}

	public interface Options
	{
		bool ConfirmConversions { get; set; }
	}

	public interface Selection
	{
		void TypeText(string Text);
	}

	/// <summary>
	/// Word's Document interface has many members, but this stub gives it none.
	/// </summary>
	public interface Document
	{
	}
}

namespace Microsoft.Office.Interop.Excel
{
	/// <summary>
	/// Excel also defines xlMaximized (-4137), which is missing here.
	/// </summary>
	public enum XlWindowState { xlMinimized = -4140, xlNormal = -4143 }

	public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

	public interface Application
	{
		bool Visible { get; set; }
		Window ActiveWindow { get; }
		Range ActiveCell { get; }
		XlWindowState WindowState { get; set; }
		Microsoft.Office.Core.CommandBars CommandBars { get; }
		event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
	}

	public interface Window
	{
		void Activate();
	}

	public interface Range
	{
		object Value { get; set; }
		void Activate();
	}

	public interface Workbook
	{
	}
}
