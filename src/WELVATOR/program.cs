/*
 * Shared enumerations, delegates and one struct for several namespaces: GUI command codes, menu
 * actions, status priorities, processing states, activation error codes, launch modes,
 * command-line flags, console and operation result codes, tree check-state images and native
 * callback signatures. The file holds no executable logic. Most enums take implicit values from
 * declaration order, so inserting or reordering members renumbers every later member. That shift
 * matters wherever a value is stored or exchanged as an integer.
 */
using System;
using System.Runtime.InteropServices;

namespace WELVATOR
{
	#region public enumerations
	/// <summary>
	/// Implicit values run from SetPublisher = 0 upward in declaration order, so new commands are
	/// safest appended at the end.
	/// </summary>
	public enum UGCommand {SetPublisher, HideCtrl, ShowCtrl, ClearCtrl,  SetImageList,
		ClearList, SetListCurNode, ListItemAdded,  GettingPreviewNode, GettingPreviewItem,
		DspchNotifyGot, NodeCheckChanged, ItemCheckChanged, CheckStateInform,
		GetCheckedItems, GetCheckedElementsForRecover, ShowSplashWindow, OpenContainer,
		CloseFile, TreeCheckRoot, RunRecover, FillCheckedElementsCount, SetStatus,
		SendTimerInfo, SetSilentStatus, SetSplitterInfo, SetServiceMessageText, ReOpenFile,
		GetCheckedTreeNode, ShowCalrenoPages, HideCalrenoPages, DisableCalrenoPages, ResetCalrenoPages,
		EnableTreeCheckBoxes, SetStatusText, SearchFinished, ClearSearchPane,
		ItemCheckChangedB, NoItemsForPreview, GotItemsForPreview, NeedRefreshPreview,
		SilentNameTooLong, SilentOutputNameTooLong, SetIndexedMessage, SetShowCorruption,
		ValidatePreview, EnableCtrl, DeleteProcessing, OpenFile, ShowMessage,
		GettingNodeItems, FocusItemList } //cmds to GUI
	public enum UGMenuItems 
				{OpenFile, 
				 CancelOpenFile, 
				 OpenPartition, 
				 CancelOpenPartition,
				 SaveFile,
				 CancelSaveFile };
	public enum UGMenuItemsActions
	{
		Show,Hide,Enable,Disable
	};
	public enum StatusMessagePriority {MP_NORMAL, MP_PARSE, MP_RECOVER, MP_GETITEMS, MP_TOPLEVEL};
	/// <summary>
	/// ST_READY is an alias of ST_NONE, both 0, so comparisons cannot tell them apart, and
	/// Enum.ToString on 0 may return either name.
	/// </summary>
	public enum State {ST_NONE, ST_PARSING, ST_SAVING, ST_PARSINGSAVING, ST_READY = ST_NONE};
	public delegate void UGVisibilityChangedDelegate(UGVisibilityEventArgs e); //event handler

	public enum TimerStateInfo {ST_START, ST_PAUSE};
	#endregion
}

namespace WELVATOR.SynoLin
{
	#region public enumerations
	internal enum SortType{SORT_NODE, SORT_ASC, SORT_DESC}
	#endregion

}
namespace activation
{
	#region public enumerations
	/// <summary>
	/// ERR_OK is 0, the default of any uninitialised ErrorCodes value, and every failure is
	/// nonzero.
	/// </summary>
	public enum ErrorCodes {ERR_OK, ERR_SOCKET, ERR_CONNECT, ERR_SEND, ERR_RECEIVE, ERR_REQUEST,
						   ERR_BAD_RESPOND, ERR_RSA, ERR_BUFFER, ERR_INTER_SERVER,
						   ERR_CANCEL_RECORD, ERR_LIMIT_RECORDS, ERR_HIDS_LIMIT, ERR_UNKNOWN_KEY,
						   ERR_UNKNOWN_ERROR};
	#endregion

	#region public structs
		/// <summary>
		/// Struct fields use sequential layout by default, so their order and widths define how
		/// native memory maps onto this struct when marshalled; reordering or retyping a field
		/// changes that mapping.
		/// </summary>
		public struct SystemInfo
		{
			public uint oem;                                // Obsolete field...do not use
			public uint dwPageSize;                          // Page size and granularity
			public IntPtr lpMinimumApplicationAddress;         // Pointer to the lowest memory address accessible to applications and dynamic link libraries (DLLs)
			public IntPtr lpMaximumApplicationAddress;        // Pointer to the highest memory address accessible to applications and DLLs
			/// <summary>
			/// IntPtr makes this mask pointer-sized, 4 bytes in a 32-bit process and 8 in a 64-bit
			/// one.
			/// </summary>
			public IntPtr dwActiveProcessorMask;               // Mask representing the set of processors configured into the system. Bit 0 is processor 0; bit 31 is processor 31
			public uint dwNumberOfProcessors;                 // Number of processors in the system
			public uint dwProcessorType;                      // Obsolete field...do not use
			public uint dwAllocationGranularity;             // Granularity with which virtual memory is allocated
			public ushort wProcessorLevel;                     // Architecture-dependent processor level
			public ushort wProcessorRevision;                  // Architecture-dependent processor revision
		}
	#endregion

}
namespace belrara
{

	#region public/internal enumerations and dedegetes
	public delegate void DelegateFunc();

	public enum MainMode
	{
		RunNormal,
		RunLMNormal,   
		RunLMActivate,
		RunLMDeactivate,
		RunLMNormalUG,
		RunLMActivateUG,
		RunLMDeactivateUG,
		RunCommandLine,
		NoRunParam
	};

	public enum NoteType
	{
		Normal,
		Warning,
		Error
	};

	/// <summary>
	/// Each member is a distinct power of two, so options combine with bitwise OR; for example
	/// FileMaskPath | OutputDir | Pwd = 1 + 2 + 16 = 19.
	/// </summary>
	[Flags]
	internal enum CmdArgs
	{
		/// <summary>
		/// Because None is 0, HasFlag(CmdArgs.None) returns true for every value; test for no
		/// options with equality instead.
		/// </summary>
		None =			0,
		FileMaskPath =	1,
		OutputDir =		2,
		RecoverToCommonDir = 4,
		RunDemo = 8,
		Pwd = 16,
		LogPath = 32,
		OutputFormat = 64,
		TempDir = 128,
		SingleFile = 256,
		Resursive = 512
	}

	internal enum ConsoleResult
	{
		/// <summary>
		/// OK is 0, so a ConsoleResult that is never assigned reads as OK.
		/// </summary>
		OK,
		NoRun,
		CommandLineNotSupported,
		InvalidTargetDir,
		FileDirNotExists,
		FileDirEmpty,
		BadArgsCount,
		InvalidSign,
		NoArguments,
		LogPathNotExists,
		TempDirNotExists,
		ShowHelp,
		FilelistNotFound,
		InvalidFileInFilelist,
		SfNotSupported,
		SfOfNotEqual,
		OfBadFormat,
		OfNotSupported,
		SfManyFiles,
		SfNoFilename, 
		CommonDirNotSupported,
		FileListWrongType,
		UnknownArgument
	};

	#region for error window
	internal enum ErrorSubSate
	{
	  CountLimit,
	  SizeLimit,
	  System,
	  PathTooLong
	};

	internal enum NormalSubState
	{
	  None,
	  DemoSizeStd,
	  DemoSizeEnt
	};

	internal enum WarningSubSate
	{
	  Network,
	  Extension,
	  AssociatedFileNotFound,
      NeedCheckProduct,
	  ProductNotDetected
	}

	#endregion

	public enum UiOffsets
	{
		/// <summary>
		/// These values are used as numbers rather than as distinct cases, and LeftPadding and
		/// RightPadding share the value 16.
		/// </summary>
		VerticalOffset = 12,
		VerticalPadding = 4,
		LeftPadding = 16,
		RightPadding = 16
	};

	public enum OR_Codes
	{
		/// <summary>
		/// Only or_ok is zero, yet the or_ok_ members are negative like the failure codes, so
		/// success cannot be judged by sign alone: or_ok_inp is -11 while or_orcmn is -1.
		/// </summary>
		or_ok = 0,
		or_ok_inp = -11,
		or_ok_manypst = -17,
		or_ok_comp_fonts = -26,
		or_ok_esr_oversize = -27,
		or_ok_need_wpr = -29,
		or_ok_ad_notfound = -30,
		or_orcmn = -1,
		or_internal = -2,
		or_ntr = -3,
		or_crf = -4,
		or_cwf = -5,
		or_enomem = -6,
		or_ispstfile = -7,
		or_otlopen = -8,
		or_bad_password = -10,
		or_sqlopen = -12,
		or_cnmsisam = -15,
		or_cnmsofd = -16,
		or_invover = -18,
		or_enodisk = -20,
		or_notemp = -22,
		or_efsnopwd = -23,
		or_accessdmg = -24,
		or_accessrec = -25,
		or_nojetdll = -28,
		or_toolongresultpath = -31,
		or_cnppt = -100,
		or_cnmapi = -200,
		or_cndao = -300,
		or_cnaccess = -400,
		or_cnoutlook = -500,
		or_cnwapi = -600,
		or_cnmny = -700,
		or_mny_tpl_err = -701,
		or_ad_domain_ctr_notfound = -800,
		or_con_already_runned = -777,
		or_cnusrcnc = -1000,
		or_outlnotdetected = -1666,
		or_wrong_enterprise_detect = -2000,
		or_ad_notcreate = -2100,
		/// <summary>
		/// Declared last but valued -32; values are explicit, so member order here has no effect on
		/// numbering.
		/// </summary>
		or_extensionnotsupported = -32
	};

	internal enum exec_Errors
	{
	  MYSQL_ERROR = -1,
	  COULD_NOT_LOAD_DLL = -2,
	  IMPORTER_DOES_NOT_EXIST = -3,
	  COULD_NOT_OPEN_FILE = -4,
	  COULD_NOT_CREATE_LOG = -5,
	  IMPORT_WAS_CANCELED = -6,
	  COULD_NOT_FIND_SCRIPTS = -7,
	  COULD_NOT_COPY_FILE = -8
	};
	#endregion


	#region TreeView custom enums
	public enum TreeViewStateImages
	{
		/// <summary>
		/// Values are explicit, fixing the numbers 0, 1 and 2 whatever order the members are
		/// declared in.
		/// </summary>
		Unchecked = 0,
		Checked = 1,
		Indeterminate = 2
	};
	#endregion

	#region DLL imports
	/// <summary>
	/// Native code calling through this delegate must use the cdecl convention. Any instance handed
	/// to native code must stay referenced from managed code while it may still be called, or the
	/// garbage collector can reclaim it.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)] 
	public delegate void _OnExecScriptComplete(string path, int done, int errors);
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)] 
	public delegate void _OnExecScriptProgress(string path, int progress);
	#endregion
}

namespace belrara.ibr_exec {
	public enum ServerType { InterBase, FireBird, Unknown };
}
