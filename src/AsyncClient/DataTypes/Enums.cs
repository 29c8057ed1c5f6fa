/*
 * The engine's enumerations: notification codes, preview view kinds, how a node lists its items,
 * the state of the data read, what a node's count shows, the controls of an engine form and the
 * commands a form's buttons run in the viewer.
 */
namespace AsyncClient.DataTypes.Enums
{
	public enum NotifyCode
	{
		INITIALED,
		PARSED,
		MsgParseFinished,
		OperationQueued,
		OperationDone,
		Checked,
		XMLNotDetected,
		NOTIFY_NEW_MSG,
		NOTIFY_CACHE_CHANGE,
		ActivateSearch,
		DeactivateSearch,
		UpdatePreview,
		SearchResult,
		Exit
	}

	public enum ViewMode
	{
		ViewText,
		ViewRtfAnsi,
		ViewRtfUnicode,
		ViewHtml,
		ViewTable,
		ViewFile,
		ViewHex,
		ViewExternalCall
	}

	/// <summary>None: the node has no items; GET_LAZY: its items come with GetItems, each shown
	/// as it comes; CompleteList: the items come page by page; Manual: items are added to the
	/// node as they are found.</summary>
	public enum ListMode
	{
		None,
		GET_LAZY,
		CompleteList,
		Manual
	}

	public enum DataState
	{
		READ,
		NEW,
		Historical
	}

	/// <summary>What a node's count in the tree shows.</summary>
	public enum SubView
	{
		None,
		SubNodes,
		Items
	}

	public enum ControlType
	{
		TypeText,
		TypeButton,
		Message,
		Button,
		Table
	}

	public enum GuiCommand
	{
		NoCommand,
		Static,
		INVALID,
		Readme,
		SendParam,
		SendPartParam,
		CloseRecoverForm,
		RunRecover,
		Recover,
		HideSilentStatus,
		ClearConsole,
		NdrHelp,
		ShowHelp,
		ClearLog,
		OpenPartition,
		GetDemo,
		GetMyrDemo
	}
}
