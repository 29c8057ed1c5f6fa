/*
 * Sits between the WinForms main window and a UGClient that drives a native engine library.
 * Requests from the UI go through the virtual Get*, Recover and Search methods to the client, and
 * the client's results come back through the On* callbacks, which pass them to assignable delegate
 * fields. A shared m_stop_actions flag gates both directions: connecting, cancelling, closing and
 * a new-message notification set it, and a successful connect or a finished cancel clears it. UI
 * updates go out as UGCommand broadcasts through Notify to every registered IContainer control, a
 * list the ControlFiller thread builds once the main form exists. In silent mode the controller
 * works through a queue of file paths, starting the next file each time a recover or NDR callback
 * completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Principal;
using Microsoft.Win32;
using Microsoft.API;
using AdjusterLib;
using AsyncClient.DataTypes;
using AsyncClient.DataTypes.Full;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataCommands;
using AsyncClient.SearchSystem;
using WELVATOR.ServiceClasses;
using WELVATOR.UserForms;
using belrara;
using RenriRel.IconPack;
using Control = System.Windows.Forms.Control;

namespace WELVATOR
{
	using Installation = belrara.Installation;

    public class UGController
    {
		/// <summary>
		/// Win32 GetFocus returns the handle of the focused window in the calling thread's message
		/// queue, or zero when none has focus; GetFocusedControl maps that handle to a .NET
		/// control.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
		internal static extern IntPtr GetFocus();

		/// <summary>
		/// Signature used to call the native Initialize export found in orcmn.dll by
		/// InitializeOrcmn.
		/// </summary>
		private delegate int _OrcmnInit(int productCode);

		public delegate int FormRet();

		#region Variables
		#region events

		public delegate QueryState OnNodeGot	(NodeInfo node);

		public delegate QueryState OnProgressChange(Progress data);
		public delegate QueryState OnObjectGot(ObjId obj);
		public delegate QueryState OnObjectCountGot(ObjId obj, int count);
		public delegate QueryState OnShowForm(UserForm form);
		public delegate QueryState OnNotifyGot(Notify data);
		public delegate QueryState OnSilentStatusGot(string msg);
		public delegate QueryState OnPreviewGot(ObjId obj, DataInfo data, bool is_node);
		public delegate QueryState OnItemGot(ItemInfo item);
		public delegate QueryState OnItemPageRead(ItemPage page);
		public delegate QueryState OnCorruptionChange(Corruption data);
		public delegate QueryState OnAfterGetHierarchy(ObjId objId, string fullPath, List<NodeInfo> nodes);
		public delegate QueryState OnChangedIndexDelegate(int indexLeft, UInt64 total, UInt64 indexed, string text);
		public delegate QueryState OnSearchStartDelegate(Searcher searcher);

		/// <summary>
		/// These are plain delegate fields rather than events, so assigning one replaces every
		/// earlier subscriber. With several subscribers attached, the callback that returns a value
		/// gets the last subscriber's QueryState. Only NotifyGot is an event.
		/// </summary>
		public OnNodeGot										NodeGot;
		public OnNodeGot										TreeRootGot;
		public OnObjectGot									SubLayerGot;
		public OnObjectCountGot							SubCntGot;
		public OnObjectGot									NodesReaded;
		public OnObjectGot									ItemsGot;
		public OnItemGot										ItemGot;
		public OnItemPageRead								ItemPageRead;			
		public OnItemGot										SearchItemGot;
		public OnObjectCountGot							ItemsCntGot;
		public OnPreviewGot									DataPreviewGot;
		public OnObjectGot									ReadedItems;
		public OnProgressChange							ProgressChanged;
		public OnSilentStatusGot						SilentStatusGot;
		public OnCorruptionChange						CorruptionChanged;
		public event OnNotifyGot						NotifyGot;
		public OnShowForm										ShowFormGot;
		public delegate QueryState EmptyDel();
		public EmptyDel											RootLayerGetted;
		public EmptyDel											SilentNdrGot;
		public EmptyDel											RecoverFinished;
		public delegate void CancelFinishDelegate(bool stopParse, bool stopRecover);
		public CancelFinishDelegate CancelFinished;
		public OnAfterGetHierarchy AfterGetHierarchy;
		public OnChangedIndexDelegate ChangedIndex;
		public EmptyDel											FileSilentRecoverStarted;
		public OnSearchStartDelegate StartedSearch;
		  
		/// <summary>
		/// Set by Cancel in silent mode; once true, SilentFileRecover starts no further files from
		/// the queue.
		/// </summary>
		protected bool m_stop_silent_process;
		/// <summary>
		/// Signalled by OnInitFinished.
		/// </summary>
		private AutoResetEvent AREInitFinished = new AutoResetEvent(false);
		string DllName = "bkrdf.dll";
		/// <summary>
		/// These are copied from UGStartup when the controller is built. _FilePaths refers to the
		/// same list object as UGStartup._FilePaths, so removing entries here also changes the
		/// startup list.
		/// </summary>
		private string _TargetDir = UGStartup._TargetDir;
		private string _FileMask = UGStartup._FileMask;
		private string _FileRoot = UGStartup._FileRoot;
		List<string> _FilePaths = UGStartup._FilePaths;
		#endregion

		#region member fields
		protected bool							m_silent_status;
		public bool								is_silent_recovering;

		private UGFormManager			m_user_form_manager;
		private Form							m_main_form;
		private List<Control>			m_controls;
		/// <summary>
		/// Guards m_controls, which the ControlFiller thread, AddOneControl and Notify reach from
		/// different threads.
		/// </summary>
		private readonly object			m_controls_lock = new object();
		private Thread							m_control_filler;
		private State							m_cur_state;
		private Init							m_init;
		private bool							m_is_connected;
		private UGClient					m_client;

		/// <summary>
		/// Central gate: while true, each On* callback that checks it returns QR_QYERY_DONE without
		/// forwarding, and each request method that checks it drops the call instead of reaching
		/// the client. It starts true and stays true until a connection succeeds.
		/// </summary>
		private bool						m_stop_actions;
		#endregion
		#endregion

		#region Properties
		public bool is_silent_mode
		{
			get
			{
				return m_silent_status;
			}
			// Setting the flag also broadcasts SetSilentStatus, so the controls learn the new mode
			// even when the value has not changed.
			set
			{
				m_silent_status = value;
				Notify(UGCommand.SetSilentStatus, value);
			}
		}

		public State current_state
		{
			get
			{
				return m_cur_state;
			}
			// Any state other than ST_NONE broadcasts a timer-start notice, including re-setting
			// the same busy state. InternalClose waits for this property to return to ST_NONE.
			set
			{
				m_cur_state = value;
				if (m_cur_state != State.ST_NONE)
					Notify(UGCommand.SendTimerInfo, TimerStateInfo.ST_START);
			}
		}
		public Installation Inst { get; private set; }
		public string FileName { get; private set; }
		public int License {get; set;}
		/// <summary>
		/// Silent mode needs both the startup silent flag and a License value of 0 or 3; the
		/// constructor sets License to 2, so silent mode stays off until License is changed.
		/// </summary>
		public bool SupportsSilent
		{
			get
			{
				return (UGStartup.IsSilentMode && (License == 0 || License == 3));
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// The returned value is an index into form.Controls taken from the form manager, so it
		/// names the button that was pressed. For example, a ConstructYesNoForm form holds text, No
		/// and Yes at indexes 0, 1 and 2, so Yes gives 2.
		/// </summary>
		public int ShowForm(UserForm form, Icon icon, string caption, Icon body_icon, bool pause_ui, bool internal_call)
		{
			// First step: close any form that is still active, marking it closable first so its
			// Close call is allowed.
			FormRet mtd = delegate
			{
				if (m_user_form_manager.m_active_form!=null)
				{
					Thread.Sleep(20);
					m_user_form_manager.m_active_form.allow_closing = true;
					m_user_form_manager.m_active_form.Close();
					m_user_form_manager.m_active_form = null;
					Thread.Sleep(20);
				}
				return 0;
			};
			IAsyncResult res;
			// On the UI thread itself EndInvoke would wait for a call that can't run (Mono)
			if (m_main_form.InvokeRequired)
			{
				res = m_main_form.BeginInvoke(mtd);
				m_main_form.EndInvoke(res);
			}
			else
				mtd();
			// A form with exactly two controls is not shown as a dialog: its first control's text
			// goes out as a ShowMessage broadcast and 0 is returned. Each ConstructOkForm form has
			// text plus an OK button, so it always takes this path.
			if (form.Controls.Count == 2)
			{
				Notify(UGCommand.ShowMessage, form.Controls[0].Text);
				return 0;
			}
			if (icon == null)
				icon = m_main_form.Icon;
			mtd = delegate
			{
				int val = m_user_form_manager.ShowForm(form, icon, caption, body_icon, pause_ui);
				AsyncClient.DataTypes.Full.Control cmp_val = form.Controls[val];
				try
				{
					// For the "myr" product, command 98 starts myr_exec.exe from the executable's
					// folder with form.StringParam as arguments, and only if that file exists. For
					// other commands, forms opened internally are not sent to the client.
					if (Inst.CurrentProduct.ToLower() == "myr" && cmp_val.Cmd == 98)
					{
						ProcessStartInfo ps = new ProcessStartInfo();
						ps.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "myr_exec.exe");
						ps.Arguments = form.StringParam;
						if (File.Exists(ps.FileName))
							Process.Start(ps);
					}
					else if (!internal_call)
						m_client.SendFormCommand(cmp_val.Cmd, form);
				}
				catch (Exception ex)
				{
					Inst.Log(Installation.LogType.warning, "[UGController]Form command failed: " + ex.Message);
					// When the command fails, the result is logged and the button index is still
					// returned, but the GUI command is skipped.
					return val;
				}
				ExecuteGUICommand(cmp_val, form);
				return val;
			};
			int ret = 0;
			if (m_main_form.InvokeRequired)
			{
				res = m_main_form.BeginInvoke(mtd);
				ret = ((int)(m_main_form.EndInvoke(res)));
			}
			else
				ret = mtd();
			return ret;
		}

		/// <summary>
		/// Runs the local side of a pressed button. Commands not handled by a case fall to the
		/// default branch and do nothing.
		/// </summary>
		protected void ExecuteGUICommand(AsyncClient.DataTypes.Full.Control ctrl, UserForm form)
		{
			switch (ctrl.CmdGui)
			{
				case GuiCommand.Readme:
					break;
				case GuiCommand.SendParam:
					Notify(UGCommand.ReOpenFile, null);
					Notify(UGCommand.ClearCtrl, "~UGStatusBar");
					SetStatus(StatusMessagePriority.MP_PARSE, UGStrings.StGetFileText, 0, 100);
					break;
				case GuiCommand.SendPartParam:
					// Reads the table in the form's second control and takes column 1 of the
					// selected row as the file name. An empty name leaves the current Init and
					// mode unchanged.
					AsyncClient.DataTypes.Full.Control cp = form.Controls[1];
					if (cp.Type == ControlType.Table)
					{
						TableEx table = cp.Table;
						List<SimpleField> fields = ((FieldTable) table).Rows[table.SelectedRow];
						string fname = fields[1].Text;
						if (fname.Length > 0)
						{
							m_init = new Init
							{
								InContainer = false,
								OpenExisting = false,
								SilentMode = false,
								FullScan = false,
								Fname = fname
							};
							SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.StGetPartText, 0, -1);
							is_silent_mode = false;
							Notify(UGCommand.OpenContainer, m_init);
						}
					}
					break;
				case GuiCommand.CloseRecoverForm:
					Notify(UGCommand.ClearCtrl, null);
					Notify(UGCommand.CloseFile, null);
					SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
					// Pauses the calling thread for half a second after the close broadcasts.
					Thread.Sleep(500);
					break;
				case GuiCommand.RunRecover:
					Notify(UGCommand.RunRecover, true);
					SetStatus(StatusMessagePriority.MP_RECOVER, "", -1, -1);
					break;
				case GuiCommand.Recover:
					Notify(UGCommand.TreeCheckRoot, null);
					Notify(UGCommand.RunRecover, false);
					break;
				case GuiCommand.HideSilentStatus:
					Notify(UGCommand.HideCtrl, "UGSilentHtmlControl");
					break;
				case GuiCommand.ClearConsole:
					Notify(UGCommand.ClearCtrl, null);
					break;
				case GuiCommand.NdrHelp:
					Notify s_Notify = new Notify();
					s_Notify.Code = NotifyCode.NOTIFY_NEW_MSG;
					s_Notify.Description = "NDR";
					Notify(UGCommand.DspchNotifyGot, s_Notify);
					break;
				case GuiCommand.ShowHelp:
				case GuiCommand.NoCommand:
				case GuiCommand.ClearLog:
				case GuiCommand.OpenPartition:
				case GuiCommand.GetDemo:
				case GuiCommand.GetMyrDemo:
				default:
					break;
			}
		}
														  
    	#endregion
		
		/// <summary>
		/// Returns the shared queue itself rather than a copy, so a caller that changes it also
		/// changes the silent queue.
		/// </summary>
		public List<string> GetSilentFiles()
		{
			return this._FilePaths;
		}

		public string GetTargetDir()
		{
			return this._TargetDir;
		}

		#region Private methods

    	/// <summary>
    	/// Order matters: orcmn.dll is initialised before the client is created, and the
    	/// ControlFiller thread starts before m_stop_actions is set. That flag stays true until
    	/// ClientConnect succeeds. InitDisp is wired here, so every ClientConnect ends by passing
    	/// m_init to the client.
    	/// </summary>
    	public UGController(Form form, Installation inst)
		{
			m_main_form = form;
			m_user_form_manager = new UGFormManager(form);
			m_controls = new List<Control>();

			Inst = inst;
			DllName = Inst.GetDllName();
			License = 2;

			InitializeOrcmn();

			Inst.Log(Installation.LogType.info, "[UGController]Creating client...");
			m_client = new UGClient(this, DllName);
			Inst.Log(Installation.LogType.info, "[UGController]Client created...");

			m_control_filler = new Thread(ControlFiller);
			m_control_filler.Name = "ControlFiller";
			m_control_filler.Start();

			m_is_connected = false;
			m_stop_actions = true;

			this.InitDisp += new Initialize(this.InitDispetcher);

		}

		/// <summary>
		/// Loads orcmn.dll and calls its Initialize export with 256 plus the ProductBase value
		/// parsed case-insensitively from the current product name; if that value were 3, it would
		/// pass 259. Any exception is swallowed, so a missing library, a missing export or an
		/// unknown product name leaves construction running.
		/// </summary>
		private void InitializeOrcmn()
		{
			IntPtr module = (IntPtr)0;
			try
			{
				string orcmnpath = @"orcmn.dll";
				module = Win32.LoadLibrary(orcmnpath);
				IntPtr proc = Win32.GetProcAddress(module, "Initialize");
				_OrcmnInit orcmnInit = (Marshal.GetDelegateForFunctionPointer(proc, typeof(_OrcmnInit))) as _OrcmnInit;
				orcmnInit(256 + (int)Enum.Parse(typeof(belrara.ORProduct.ProductBase), Inst.CurrentProduct, true));
			}
			catch (DllNotFoundException)
			{
				//Nothing to wrong
			}
			catch (Exception)
			{
				//Nothing to wrong
			}				 
		}

		#endregion

		#region Canceling events
		/// <summary>
		/// Clears the stop gate after a half-second pause, removes the processing display, and
		/// resets whichever status priorities were stopped. Ready is shown after a recover cancel
		/// only when parsing is not running. Subscribers hear about it last.
		/// </summary>
		public void OnCancelFinished(bool stopParse, bool stopRecover)
		{
			m_stop_actions = false;
			Thread.Sleep(500);
			Notify(UGCommand.DeleteProcessing, null);
			if (stopParse)
			{
				SetStatus(StatusMessagePriority.MP_PARSE, "", -1, -1);
				SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.StatusCancelText, 0, -1);
			}
			if (stopRecover)
			{
				SetStatus(StatusMessagePriority.MP_RECOVER, "", -1, -1);
				if (current_state != State.ST_PARSING)
					SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
			}
			if (CancelFinished != null)
				CancelFinished(stopParse, stopRecover);
		}
		#endregion

		#region OnGot events
		#region Parsing
		/// <summary>
		/// Unlike several sibling callbacks, this one returns the subscriber's QueryState, so the
		/// subscriber decides what the client is told next.
		/// </summary>
		public QueryState OnGotNode(NodeInfo node)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (NodeGot != null)
				return NodeGot(node);
			return QueryState.QR_QYERY_DONE;
		}

		public void OnInitFinished()
		{
			AREInitFinished.Set();
		}
		/// <summary>
		/// The fname argument is not forwarded; subscribers receive only the root node.
		/// </summary>
		public QueryState OnGotTreeRoot(NodeInfo root, string fname)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (TreeRootGot != null)
				TreeRootGot(root);
			return QueryState.QR_QYERY_DONE;
		}

		/// <summary>
		/// Not gated by m_stop_actions, so the root-layer notice passes through even while other
		/// callbacks are being dropped.
		/// </summary>
		public QueryState OnGotRootLayer()
		{
			if (RootLayerGetted != null)
				RootLayerGetted();
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotSubLayer(ObjId obj)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (SubLayerGot != null)
				SubLayerGot(obj);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotSubCnt(ObjId obj, int count)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (SubCntGot != null)
				SubCntGot(obj, count);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnReadedNodes(ObjId obj)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (NodesReaded != null)
				return NodesReaded(obj);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotItems(ObjId obj)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ItemsGot != null)
				return ItemsGot(obj);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotItem(ItemInfo item)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ItemGot != null)
				return ItemGot(item);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotSearchItem(ItemInfo item)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (SearchItemGot != null)
				SearchItemGot(item);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotItemsCnt(ObjId obj, int count)
		{
			// One specific count value is replaced by 0 before the count is forwarded.
			if (count == unchecked((int)0xbac64e6f))
				count = 0;
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ItemsCntGot != null)
				ItemsCntGot(obj, count);
			return QueryState.QR_QYERY_DONE;
		}

		/// <summary>
		/// Not gated by m_stop_actions, unlike OnGotDataItem. The third argument tells subscribers
		/// whether the preview belongs to a node (true) or an item (false).
		/// </summary>
		public QueryState OnGotDataNode(ObjId obj, DataInfo data)
		{
			if (DataPreviewGot != null)
				DataPreviewGot(obj, data, true);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotDataItem(ObjId obj, DataInfo data)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (DataPreviewGot != null)
				DataPreviewGot(obj, data, false);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnReadedItems(ObjId obj)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ReadedItems != null)
				ReadedItems(obj);			
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnReadedItemsPage(ItemPage page)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ItemPageRead != null)
				ItemPageRead(page);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnGotHierarchy(ObjId obj, string fullPath, List<NodeInfo> nodes)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (AfterGetHierarchy != null)
				AfterGetHierarchy(obj, fullPath, nodes);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnStartedSearch(Searcher searcher)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (StartedSearch != null)
			StartedSearch(searcher);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnEndedSearch()
		{
			// the search pane finishes here when no result page was made (nothing found)
			if (!m_stop_actions)
				Notify(UGCommand.SearchFinished, null);
			return QueryState.QR_QYERY_DONE;
		}

		public QueryState OnChangedIndex(int indexLeft, UInt64 total, UInt64 indexed, string text)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (ChangedIndex!=null)
				ChangedIndex(indexLeft, total, indexed, text);
			return QueryState.QR_QYERY_DONE;
		}
		
		public QueryState OnEndedIndexFile()
		{
			return QueryState.QR_QYERY_DONE;
		}

		#endregion

		#region Recovering

		/// <summary>
		/// Runs under lock(this), as OnProgressChanged and OnGotNotify's dispatch do, so these
		/// steps do not interleave with each other. In silent mode, finishing one file starts the
		/// next one from the queue.
		/// </summary>
		public QueryState OnRecoverFinished()
		{
			lock (this)
			{
				if (m_stop_actions)
					return QueryState.QR_QYERY_DONE;
				SetStatus(StatusMessagePriority.MP_RECOVER, "", -1, -1);
				if (current_state == State.ST_SAVING)
					SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
				if (RecoverFinished != null)
				{
					RecoverFinished();
				}
				if (is_silent_mode)
					SilentFileRecover();
			}
			return QueryState.QR_QYERY_DONE;
		}
		#endregion

		#region Transfer notification
		/// <summary>
		/// The percentage goes to the parse bar while parsing and to the recover bar while saving
		/// or parsing-and-saving, always out of 100. In any other state the update is dropped.
		/// </summary>
		public QueryState OnProgressChanged(Progress data)
		{
			lock (this)
			{
				if (m_stop_actions)
					return QueryState.QR_QYERY_DONE;
				if (current_state == State.ST_PARSING)
					SetStatus(StatusMessagePriority.MP_PARSE, data.Action, data.Percent, 100);
				if (current_state == State.ST_SAVING || current_state == State.ST_PARSINGSAVING)
					SetStatus(StatusMessagePriority.MP_RECOVER, data.Action, data.Percent, 100);
			}
			return QueryState.QR_QYERY_DONE;
		}
		#endregion

		#region Silent status
		public QueryState OnGotSilentStatus(string msg)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (SilentStatusGot != null)
				SilentStatusGot(msg);
			return QueryState.QR_QYERY_DONE;
		}
		#endregion

		#region Corruption event
		public QueryState OnCorruptionChanged(Corruption data)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (CorruptionChanged != null)
				CorruptionChanged(data);
			return QueryState.QR_QYERY_DONE;
		}
		#endregion

		#region Notify & User form
		/// <summary>
		/// Three controls, the message text with literal \n sequences turned into line breaks, the
		/// site text and an OK button, so ShowForm opens it as a dialog instead of turning it into
		/// a ShowMessage.
		/// </summary>
		public UserForm ConstructNdrUserForm()
		{
			UserForm form = new UserForm();
			AsyncClient.DataTypes.Full.Control txt = new AsyncClient.DataTypes.Full.Control();
			txt.Text = UGStrings.NdrFormText.Replace("\\n", Environment.NewLine);
			txt.Type = ControlType.TypeText;
			txt.DefaultButton = false;
			form.Controls.Add(txt);
			AsyncClient.DataTypes.Full.Control txt2 = new AsyncClient.DataTypes.Full.Control();
			txt2.Text = UGStrings.SiteUrl;
			txt2.Type = ControlType.TypeText;
			txt2.DefaultButton = false;
			form.Controls.Add(txt2);
			form.Controls.Add(ConstructButton("&OK", true, GuiCommand.NoCommand));
			form.IdDialog = 0xffffffff;
			return form;
		}

		public UserForm ConstructOkForm(string text)
		{
			UserForm form = new UserForm();
			AsyncClient.DataTypes.Full.Control txt = new AsyncClient.DataTypes.Full.Control();
			txt.Text = text;
			txt.Type = ControlType.TypeText;
			txt.DefaultButton = false;
			form.Controls.Add(txt);
			form.Controls.Add(ConstructButton("&OK", true, GuiCommand.NoCommand));
			form.IdDialog = 0x0;
			return form;
		}

		public UserForm ConstructYesNoForm(string text, GuiCommand yes, GuiCommand no)
		{
			UserForm form = new UserForm();
			AsyncClient.DataTypes.Full.Control txt = new AsyncClient.DataTypes.Full.Control();
			txt.Text = text;
			txt.Type = ControlType.TypeText;
			txt.DefaultButton = false;
			form.Controls.Add(txt);
			form.Controls.Add(ConstructButton("&No", false, no));
			form.Controls.Add(ConstructButton("&Yes", true, yes));
			form.IdDialog = 0x1;
			return form;
		}

		private AsyncClient.DataTypes.Full.Control ConstructButton(string name, bool is_default, GuiCommand command)
		{
			AsyncClient.DataTypes.Full.Control but = new AsyncClient.DataTypes.Full.Control();
			but.Text = name;
			but.Type = ControlType.TypeButton;
			but.DefaultButton = is_default;
			but.CmdGui = command;
			return but;
		}

		/// <summary>
		/// A new-message notice first shows the NDR form, which still runs because the gate is
		/// open, and then closes the gate so later callbacks are dropped. The dispatch and
		/// NotifyGot below run whatever the gate says.
		/// </summary>
		public QueryState OnGotNotify(Notify data)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;

			if (data.Code == NotifyCode.NOTIFY_NEW_MSG)
			{
				UserForm ndf = ConstructNdrUserForm();
				OnShowFormGot(ndf);
				m_stop_actions = true;
			}

			lock (this)
				Notify(UGCommand.DspchNotifyGot, data);
			if (NotifyGot != null)
				NotifyGot(data);
			return QueryState.QR_QYERY_DONE;
		}

		/// <summary>
		/// Passing internal_call as false means the pressed button's command is also sent to the
		/// client.
		/// </summary>
		public QueryState OnShowFormGot(UserForm form)
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			Inst.Log(Installation.LogType.info, "[UGController]OnShowFormGot");
			ShowForm(form, m_main_form.Icon, GetProductName(), null, true, false);
			return QueryState.QR_QYERY_DONE;
		}

		/// <summary>
		/// Runs on the ClientConnect thread started by Connect. When already connected, the client
		/// is closed and reopened with the same DLL before connecting again. Only a successful
		/// connect opens the gate and requests the tree root for m_init.Fname. InitDisp runs
		/// outside the lock whether or not the connection succeeded.
		/// </summary>
		protected void ClientConnect()
		{
			Inst.Log(Installation.LogType.info, "[UGController]ClientConnect start...");
			lock (this)
			{
				Notify(UGCommand.HideCtrl, "UGListControl");
				Notify(UGCommand.HideCtrl, "UGPreviewTab");
				m_stop_actions = true;
				if (m_is_connected == true)
				{
					Inst.Log(Installation.LogType.info, "[UGController]Closing engines...");
					SetStatus(StatusMessagePriority.MP_PARSE, UGStrings.StCloseEngText, 0, 100);
					Thread.Sleep(500);
					m_client.Close();
					m_client.Open(DllName);
					SetStatus(StatusMessagePriority.MP_PARSE, "", -1, -1);
					SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
				}
				Inst.Log(Installation.LogType.info, "[UGController]Connecting...");
				m_is_connected = m_client.Connect();
				if (m_is_connected == true)
				{
					Inst.Log(Installation.LogType.info, "[UGController]Connected");
					m_stop_actions = false;
					m_client.GetTreeRoot(m_init.Fname);
					SetStatus(StatusMessagePriority.MP_PARSE, UGStrings.StGetFileText, 0, 100);
				}
			}
			if (InitDisp != null)
				InitDisp(m_init);
		}
		#endregion
		#endregion

		#region Ndr
		/// <summary>
		/// After subscribers have run, the silent queue moves on to the next file.
		/// </summary>
		public QueryState OnSilentNdrGot()
		{
			if (m_stop_actions)
				return QueryState.QR_QYERY_DONE;
			if (SilentNdrGot != null)
				SilentNdrGot();
			SilentFileRecover();
			return QueryState.QR_QYERY_DONE;
		}

		#endregion

		#region Methods of client			
		
		public void Log(Installation.LogType logType, string message)
		{
			Inst.Log(logType, message);
		}
		
		public List<string> GetExtensions()
		{
			return m_client.GetFileExtensions();
		}

		public int GetProductCode()
		{
			return m_client.GetProductCode();
		}

		public int GetDllVersion()
		{
			return m_client.GetDllVersion();
		}

		public ProductFeatures GetProductFeature()
		{
			return m_client.GetProductFeature();
		}
		/// <summary>
		/// Builds a 32-bit image list from the client's icon ids, skipping negative ids and ids
		/// with no icon in the DLL. Positions in the list match the client's ids only when nothing
		/// is skipped.
		/// </summary>
		public virtual void GetIconList()
		{
			Inst.Log(Installation.LogType.info, "[UGController]GetIconList start...");
			List<int> icons = m_client.GetIconList();
			ImageList il = new ImageList();
			il.ColorDepth = ColorDepth.Depth32Bit;
			var ie = new IconExtractor(DllName);
			if (icons != null)
				for (int i = 0; i < icons.Count; i++)
				{
					if (icons[i] < 0) continue;
					Icon ic = ie.GetIconById(icons[i]);
					if (ic != null)
						il.Images.Add(ic);
				}
			Notify(UGCommand.SetImageList, il);
			Inst.Log(Installation.LogType.info, "[UGController]GetIconListEnd...");
		}

		public virtual void GetPartitions(ref TableEx table)
		{
			m_client.GetPartitions(ref table);
		}

		public virtual void SetFilter(UInt64 filter)
		{
			if (m_stop_actions)
				return;
			m_client.SetFilter(filter);
		}

    	/// <summary>
    	/// Opens the gate before connecting and connects lazily when no connection exists, so the
    	/// partition dialog can be used before any file has been opened.
    	/// </summary>
    	public virtual void ShowOpenPartitionDialog()
		{
			m_stop_actions = false;
			if (m_is_connected == false)
			{
				m_is_connected = m_client.Connect();
				if (m_is_connected == true)
				{
					m_stop_actions = false;
				}
			}
			m_client.ShowOpenPartitionDialog();
		}

		public virtual void GetSubLayer(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetSubLayer(obj);
		}

		public virtual void GetSubCnt(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetSubCnt(obj);
		}

		public virtual void GetItems(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItems(obj);
		}

		public virtual void GetItemsCnt(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItemsCnt(obj);
		}

		public virtual void GetSearchItem(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetSearchItem(obj);
		}

		public virtual void Recover(Recover recover)
		{
			m_stop_actions = false;
			if (m_stop_actions)
				return;
			m_client.Recover(recover);
		}

		/// <summary>
		/// When the gate is closed, the preview tab is re-enabled, since no preview result will
		/// arrive to do it.
		/// </summary>
		public virtual void GetDataNode(ObjId obj)
		{
			if (m_stop_actions)
			{
				Notify(UGCommand.EnableCtrl, "UGPreviewTab");
				return;
			}
			m_client.GetDataNode(obj);
		}

		public virtual void GetDataItem(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetDataItem(obj);
		}

		public virtual void BubleClick()
		{
			if (m_stop_actions)
				return;
			m_client.BubleClick();
		}
		#endregion

		public virtual void GetItemsFirstPage(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItemsFirstPage(obj);
		}

		public virtual void GetItemsNextPage(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItemsNextPage(obj);
		}

		public virtual void GetItemsLastPage(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItemsLastPage(obj);
		}

		public virtual void GetItemsPrevPage(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetItemsPrevPage(obj);
		}

		public virtual void GetHierarchy(ObjId obj)
		{
			if (m_stop_actions)
				return;
			m_client.GetHierarchy(obj);
		}

		public virtual void StartSearch()
		{
			if (m_stop_actions)
				return;
			m_client.StartSearch();
		}

		public virtual void EndSearch()
		{
			if (m_stop_actions)
				return;
			m_client.EndSearch();
		}

		protected bool HasSameControl(Control ctrl)
		{
			foreach (Control cl in m_controls)
			{
				if (ctrl.Equals(cl))
				{
					return true;
				}
			}
			return false;
		}	
		
		/// <summary>
		/// Body of the thread started by the constructor. It polls every 50 ms until the main form
		/// has been created, then builds the notification list: the form, its nested IContainer
		/// children and the form manager. Only after that does it publish this controller, load
		/// icons and check the silent status, so those broadcasts reach the controls.
		/// </summary>
		public void ControlFiller()
		{
			Inst.Log(Installation.LogType.info, "[UGController]Control filler start...");
			//Waiting form initialize
			while (!m_main_form.Created)
			{
				Thread.Sleep(50);
				Application.DoEvents();
			}
			lock (m_controls_lock)
			{
				m_controls = new List<Control>();
				m_controls.Add(m_main_form);
				AddControl(m_main_form);
				m_controls.Add(m_user_form_manager);
			}
			Notify(UGCommand.SetPublisher, this);
			GetIconList();
			CheckSilentStatus();			
			Inst.Log(Installation.LogType.info, "[UGController]Control filler end");
		}

		public void AddOneControl(Control ctrl)
		{
			lock (m_controls_lock)
				m_controls.Add(ctrl);
		}

		/// <summary>
		/// Walks the whole control tree depth-first, adding only IContainer controls not already
		/// present, but recursing into every child. It takes no lock itself; ControlFiller calls it
		/// while holding m_controls_lock.
		/// </summary>
		private void AddControl(Control ctrl)
		{
			foreach (Control cl in ctrl.Controls)
			{
				if (cl is IContainer && !HasSameControl(cl))
					this.m_controls.Add(cl);
				AddControl(cl);
			}
		}

		public State GetCurState()
		{
			return m_cur_state;
		}

		/// <summary>
		/// Works on a snapshot taken under the lock, so handlers can call AddOneControl during a
		/// broadcast without changing the list being enumerated, and the lock is not held while
		/// handlers run.
		/// </summary>
		public void Notify(UGCommand command, object obj)
		{
			Control[] ctrls;
			lock (m_controls_lock)
				ctrls = m_controls.ToArray();
			foreach (Control ctrl in ctrls)
				if (ctrl is IContainer)
					((IContainer)ctrl).Notification(command, obj);
		}

		/// <summary>
		/// Elsewhere, a priority's display is reset by passing empty text with -1 for value and
		/// range once its work ends.
		/// </summary>
		public void SetStatus(StatusMessagePriority priority, string text, int progress_value, int progress_range)
		{
			UGStatusInfo info = new UGStatusInfo();
			info.priority = priority;
			info.text = text;
			info.progress_value = progress_value;
			info.progress_range = progress_range;
			Notify(UGCommand.SetStatus, info);
		}

		#region Static controls getters
		public static Control GetFocusedControl()
		{
			// Returns: 
			// The control that has focus, or null if no control on the thread 
			// has focus. 
			Control focusedControl = null;
			// To get hold of the focused control: 
			IntPtr focusedHandle = GetFocus();
			if (focusedHandle != IntPtr.Zero)
				//Note that if the focused Handle is not a .NET control, then this will return null. 
				focusedControl = Control.FromHandle(focusedHandle);
			return focusedControl;
		}
		/// <summary>
		/// Follows ActiveControl down through nested ContainerControls until it reaches a control
		/// that is not a container. A non-container argument is returned unchanged, and a container
		/// with no active control yields null.
		/// </summary>
		public static Control FindFocusedControl(Control control)
		{
			ContainerControl container = control as ContainerControl;
			while (container != null)
			{
				control = container.ActiveControl;
				container = control as ContainerControl;
			}
			return control;
		}
		#endregion

		#region First connect
		/// <summary>
		/// LicenseVersion is License cast to a byte, and SilentMode copies the current mode when
		/// the Init is built.
		/// </summary>
		protected Init GetInitialize(string filename)
		{
			return new Init()
			{
				Fname = filename,
				InContainer = false,
				LicenseVersion = (byte)License,
				OpenExisting = false,  
				SilentMode = this.is_silent_mode
			};
		}
		
		public void Init(string filename)
		{
			FileName = filename;
			Connect(GetInitialize(filename));
		}

		/// <summary>
		/// m_init and the closed gate are set before the thread starts, so ClientConnect reads the
		/// new settings and no stale callbacks slip through. The controls are cleared only outside
		/// silent mode.
		/// </summary>
		protected void Connect(Init init)
		{
			m_stop_actions = true;
			m_init = init;
			Thread th_client_conn = new Thread(ClientConnect);
			th_client_conn.Name = "ClientConnect";
			th_client_conn.Start();
			
			if (!this.is_silent_mode)
            	Notify(UGCommand.ClearCtrl, null);
		}
		#endregion

		#region Close/Cancel
		protected delegate void Initialize(Init init);
		protected Initialize InitDisp;

		protected void InitDispetcher(Init init)
		{
			m_client.Init(init);
		}
		
		/// <summary>
		/// Cancels both parse and recover, then pumps messages every 50 ms until current_state
		/// returns to ST_NONE before closing the client. The wait ends only when something sets the
		/// state back to ST_NONE.
		/// </summary>
		private void InternalClose()
		{
			Inst.Log(Installation.LogType.info, "[UGController]Internal close start...");
			m_stop_actions = true;
			Cancel(true, true);
			
			Notify(UGCommand.ClearCtrl, null);
			SetStatus(StatusMessagePriority.MP_PARSE, UGStrings.StCloseEngText, -1, 100);
			Thread.Sleep(500);
			while (current_state != State.ST_NONE)
			{
				Thread.Sleep(50);
				Application.DoEvents();
			}
			Inst.Log(Installation.LogType.info, "[UGController]Disconnecting...");
			m_is_connected = false;
			m_client.Close();
			Inst.Log(Installation.LogType.info, "[UGController]Internal close end");
		}
		
		/// <summary>
		/// While work is running, the user is asked first. Index 2 is the Yes button of the yes/no
		/// form, so only Yes closes. Both buttons carry NoCommand and the call is internal, so
		/// nothing reaches the client from the dialog itself.
		/// </summary>
		public bool Close()
		{
			if (current_state != State.ST_NONE)
			{
				UserForm close_form = ConstructYesNoForm(UGStrings.ExitFormText,
					GuiCommand.NoCommand, GuiCommand.NoCommand);
				int res = ShowForm(close_form, null, UGStrings.ExitFormCaption, SystemIcons.Question, false, true);
				if (res == 2)
				{
					InternalClose();
					return true;
				}
			}
			else
			{
				InternalClose();
				return true;
			}
			return false;
		}

		/// <summary>
		/// In silent mode both stops are forced regardless of the arguments: the queue is halted,
		/// the state is reset, and OnCancelFinished runs here directly. Otherwise only the client
		/// is asked to cancel, and only when connected.
		/// </summary>
		public void Cancel(bool stopParse, bool stopRecover)
		{
			m_stop_actions = true;
			if (is_silent_mode)
			{
				m_stop_silent_process = true;				
				is_silent_recovering = false;
				if (m_is_connected == true)
				{
					m_client.Cancel(true, true);
				}
				current_state = State.ST_NONE;
				OnCancelFinished(true, true);
				return;
			}

			if (m_is_connected == true)
			{
				m_client.Cancel(stopParse, stopRecover);
			}
		}
		#endregion

		#region Silent

		/// <summary>
		/// Any command-line result other than NOERROR empties the silent queue and turns silent
		/// mode off. NOARGUMENTS does so quietly; other results log an error and show it in a
		/// two-control OK form, which ShowForm turns into a ShowMessage broadcast.
		/// </summary>
		private	void CheckSilentStatus()
		{
			Inst.Log(Installation.LogType.info, "[UGController]Checking silent status...");
			ConsoleResult err = UGStartup.CmdCheckRes;
			if (err != ConsoleResult.NOERROR)
			{
				_FilePaths.Clear();
				this.is_silent_mode = false;
				if (err != ConsoleResult.NOARGUMENTS)
				{
					string outstr = "";
					switch (err)
					{
						case ConsoleResult.BADRGUMENTSCOUNT:
							outstr = "Bad arguments count";
							break;
						case ConsoleResult.COMMANDLINENOTSUPPORTED:
							outstr = "Command Line is not supported";
							// The default text is the fallback passed to the resource lookup for
							// the current product.
							outstr = Inst.Resource("App/Resources/DllStrings/" + Inst.CurrentProduct + "/UG/CommandLineNotSupported", outstr);
							break;
						case ConsoleResult.FILEDIRDOESNTEXIST:
							outstr = "Directory with files does not exist";
							break;
						case ConsoleResult.FILEDIRISEMPTY:
							outstr = "Directory with files is empty";
							break;
						case ConsoleResult.TARGETDIRDOESNTEXIST:
							outstr = "Target directory does not exist";
							break;
					}
					Inst.Log(Installation.LogType.warning, "[UGController]Cmd check error: " + outstr);
					UserForm error_form = ConstructOkForm(outstr);
					ShowForm(error_form, m_main_form.Icon, GetProductName(), null, false, true);
				}
			}
			else
			{
				Inst.Log(Installation.LogType.info, "[UGController]Console result OK");
				if (SupportsSilent)
				{
					Inst.Log(Installation.LogType.info, "[UGController]Starting silent mode...");
	                this.is_silent_mode = true;
					this.is_silent_recovering = true;
					SilentFileRecover();
				}
			}
		}

		/// <summary>
		/// For "ora" a name must be shorter than 260 characters; for every other product it must be
		/// shorter than 220. A 230-character name therefore passes for "ora" and fails for the
		/// rest.
		/// </summary>
		public bool CheckFileNameLenght(string fileName)
		{
			int maxLength;
			if (Inst.CurrentProduct.ToLower() == "ora")
			{ 
				maxLength = 260;
				if (fileName.Length < maxLength)
					return true;
				return false;
			}

			int maxSwitchFileNameLength = 220;
			if (fileName.Length >= (maxSwitchFileNameLength))
				return false;
			return true;			
		}

		private int CurrentSilentFileIndex;
		
		/// <summary>
		/// Takes the head of the shared queue. A source or output name that is too long is
		/// reported, dropped and skipped through ForceRecoverFinished. Otherwise the head is
		/// removed and an OpenContainer request is broadcast with a silent Init. The next file
		/// starts from OnRecoverFinished or OnSilentNdrGot, so the queue advances one file per
		/// completed recover. An empty or stopped queue just shows Ready.
		/// </summary>
		public void SilentFileRecover()
		{
			if (_FilePaths.Count > 0 && !m_stop_silent_process)
			{
				bool isWait = false;
				string currentFile = _FilePaths[0];
				if (!CheckFileNameLenght(currentFile))
				{
					if (FileSilentRecoverStarted != null)
						FileSilentRecoverStarted();
					Notify(UGCommand.SilentNameTooLong, currentFile);
					_FilePaths.RemoveAt(0);
					// Runs on a new thread, so this call returns before the skipped file's
					// simulated finish starts the next file.
					Thread t = new Thread(ForceRecoverFinished);
					t.Start();
					return;
				}
				//check output file name
				if (!CheckOutputFileName(currentFile))
				{
					if (FileSilentRecoverStarted != null)
						FileSilentRecoverStarted();
					Notify(UGCommand.SilentOutputNameTooLong, currentFile);
					_FilePaths.RemoveAt(0);
					Thread t = new Thread(ForceRecoverFinished);
					t.Start();
					return;
				}
				CurrentSilentFileIndex++;
				Inst.Log(Installation.LogType.info, "[UGController]Starting Silent file recover...");
				m_init = new Init
				{
					InContainer = false,
					OpenExisting = false,
					SilentMode = true,
					FullScan = false
				};

				if (_FilePaths.Count > 0)
					m_init.Fname = _FilePaths[0];

				SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.StGetPartText, 0, -1);
				_FilePaths.RemoveAt(0);
				Notify(UGCommand.OpenContainer, m_init);
				if (!isWait)
					if (FileSilentRecoverStarted != null)
						FileSilentRecoverStarted();
			}
			else
			{
				SetStatus(StatusMessagePriority.MP_NORMAL, UGStrings.ReadyText, 0, -1);
            }
		}

		/// <summary>
		/// Builds the output name the recoverer would create in the target directory. Unlike the
		/// source check, a length of exactly 260 is still accepted.
		/// </summary>
		private bool CheckOutputFileName(string fileName)
		{
			ORRecoverer recoverer = new ORRecoverer(Inst);
			string resultFileName = recoverer.CreateResultFileName(fileName, _TargetDir);
			int maximumFileName = 260;
			if (resultFileName.Length > maximumFileName)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Force Recover Finished if the source or result file name is too long.
		/// </summary>
		private void ForceRecoverFinished()//As in case NdrGot
		{
			this.m_stop_actions = false;
			NodeInfo node = new NodeInfo();
			node.Description.obj_id = new AsyncClient.DataTypes.Full.ObjId();
            OnGotTreeRoot(node, "123");
            OnSilentNdrGot();
        }
		#endregion

		#region Methods in specialized classes
		
		/// <summary>
		/// Cuts the text at the first tab, then removes every "..." and "&amp;";
		/// "&amp;Open...\tCtrl+O" becomes "Open".
		/// </summary>
		public string NormalizeString(string input)
		{
			int i = input.IndexOf('\t');
			if (i >= 0)
				input = input.Substring(0, i);
			input = input.Replace("...", "");
			input = input.Replace("&", "");
			return input;
		}

		public string GetProductName()
		{
			if (Inst != null)
				return Inst.CurrentORProduct.Name;
			// Without an Installation a fixed fallback name is returned.
			return "TorviBex product";
		}

		public MainFrame GetMainForm()
		{
			// The cast throws InvalidCastException when the form given to the constructor is not a
			// MainFrame.
			return (MainFrame)m_main_form;
		}
		#endregion
    }
}
