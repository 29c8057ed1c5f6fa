/*
 * The client the viewer drives the product engine through. It loads the engine DLL, takes the
 * viewer's requests (open a file, read a node's sub-nodes or items, preview, save, search,
 * cancel) and answers each with events raised from its own worker thread, in the engine's order:
 * tree root, the root layer once the file is read (each node, then its item and sub-node counts
 * as they are asked), items then items-read, data of a node or item, progress, recover finish,
 * cancel finish, and the notifications (PARSED, MsgParseFinished, OperationDone, ActivateSearch).
 * A handler's QueryState answer of Stop (or a break) ends the listing it came from. The engine
 * asks for forms (OnShowForm): the partition table, which file to open in a partition's folder,
 * what to do with damaged data, whether to import saved SQL scripts; the viewer answers with
 * SendFormCommand.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AsyncClient.DataCommands;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataTypes.Full;
using AsyncClient.SearchSystem;

namespace AsyncClient
{
	public delegate QueryState EmptyDelegat();
	public delegate QueryState NodeDelegate(NodeInfo node);
	public delegate QueryState CancelFinishDelegate(bool stopParse, bool stopRecover);
	public delegate QueryState GetTreeRootDelegate(NodeInfo root, string fname);
	public delegate QueryState ObjIdDelegate(ObjId obj);
	public delegate QueryState CountDelegate(ObjId obj, int count);
	public delegate QueryState ItemDelegate(ItemInfo item);
	public delegate QueryState DataDelegate(ObjId obj, DataInfo data);
	public delegate QueryState ItemPageDelegate(ItemPage page);
	public delegate QueryState HierarchyDelegate(ObjId obj, string fullPath, List<NodeInfo> nodes);
	public delegate QueryState SearchDelegate(Searcher searcher);
	public delegate QueryState IndexDelegate(int indexLeft, ulong total, ulong indexed, string text);
	public delegate QueryState ProgressDelegate(Progress data);
	public delegate QueryState StringDelegate(string msg);
	public delegate QueryState CorruptionDelegate(Corruption data);
	public delegate QueryState NotifyDelegate(Notify data);
	public delegate QueryState FormDelegate(UserForm form);

	public class AsyncClient
	{
		#region events
		public event NodeDelegate OnGetNode;
		public event EmptyDelegat OnInitFinish;
		public event EmptyDelegat OnReInitFinish;
		public event CancelFinishDelegate OnCancelFinish;
		public event GetTreeRootDelegate OnGetTreeRoot;
		public event EmptyDelegat OnGetRootLayer;
		public event ObjIdDelegate OnGetSubLayer;
		public event CountDelegate OnGetSubCnt;
		public event ObjIdDelegate OnNodesReaded;
		public event ObjIdDelegate OnGetItems;
		public event ItemDelegate OnGetItem;
		public event ItemDelegate OnGetSearchItem;
		public event CountDelegate OnGetItemsCnt;
		public event DataDelegate OnGetDataNode;
		public event DataDelegate OnGetDataItem;
		public event ObjIdDelegate OnItemsReaded;
		public event ItemPageDelegate OnItemsPageReaded;
		public event HierarchyDelegate OnGetHierarchy;
		public event SearchDelegate OnStartSearch;
		public event EmptyDelegat OnEndSearch;
		public event IndexDelegate OnIndexChanged;
		public event EmptyDelegat OnEndIndexFile;
		public event EmptyDelegat OnRecoverFinish;
		public event ProgressDelegate OnProgressChange;
		public event StringDelegate OnGetSilentStatus;
		public event CorruptionDelegate OnCorruptionChange;
		public event NotifyDelegate OnNotify;
		public event FormDelegate OnShowForm;
		public event EmptyDelegat OnSilentNdr;
		#endregion

		/// <summary>One loaded engine: its dll, the worker thread and its queue, the opened file.</summary>
		private class Session
		{
			public EngineDll Dll;
			public Thread Worker;
			public readonly LinkedList<Request> Queue = new LinkedList<Request>();
			public Document Doc;
			public bool RootLayerPending;
			public Init Init = new Init();
			public volatile bool StopParse;
			public volatile bool StopRecover;
			public volatile bool Closed;
			/// <summary>The command chosen on the engine's settings form.</summary>
			public int Answer;
			/// <summary>Indexes the read file for search beside the worker.</summary>
			public Thread Indexer;
			public volatile bool StopIndex;
			/// <summary>The viewer has the tree root of the file opened.</summary>
			public bool RootSent;
		}

		private Session m_session;
		private int m_connects;
		/// <summary>The session whose worker (or indexer) runs on this thread.</summary>
		[ThreadStatic]
		private static Session t_session;

		public AsyncClient(string dllName)
		{
			Open(dllName);
		}

		#region connection
		/// <summary>Loads the engine and starts the worker that answers the requests.</summary>
		public void Open(string dllName)
		{
			Session s = new Session();
			s.Dll = EngineDll.Load(dllName);
			s.Worker = new Thread(() => Work(s));
			s.Worker.Name = "AsyncClient";
			s.Worker.IsBackground = true;
			m_session = s;
			s.Worker.Start();
		}

		/// <summary>Stops what the engine does and has the worker close the file and end. The
		/// worker may be inside a handler waiting for the caller's thread, so it is not waited for
		/// long; a closed session raises no more events.</summary>
		public void Close()
		{
			Session s = m_session;
			if (s == null)
				return;
			lock (s.Queue)
			{
				s.Closed = true;
				s.StopParse = s.StopRecover = true;
				s.Queue.Clear();
				s.Queue.AddLast(new Request(RequestKind.Exit, null));
				Monitor.Pulse(s.Queue);
			}
			if (Thread.CurrentThread != s.Worker)
				s.Worker.Join(200);
		}

		/// <summary>True when the engine is loaded; the engine then tells it is initialised.</summary>
		public bool Connect()
		{
			if (m_session == null || m_session.Dll == null)
				return false;
			bool again = m_connects++ > 0;
			Post(RequestKind.Query, s => RaiseEmpty(again ? OnReInitFinish : OnInitFinish));
			return true;
		}

		private void Post(RequestKind kind, Action<Session> run)
		{
			Session s = m_session;
			if (s == null || s.Dll == null)
				return;
			lock (s.Queue)
			{
				if (s.Closed)
					return;
				s.Queue.AddLast(new Request(kind, () => run(s)));
				Monitor.Pulse(s.Queue);
			}
		}

		private void Work(Session s)
		{
			t_session = s;
			while (true)
			{
				Request r;
				lock (s.Queue)
				{
					while (s.Queue.Count == 0)
						Monitor.Wait(s.Queue);
					r = s.Queue.First.Value;
					s.Queue.RemoveFirst();
				}
				if (r.Kind == RequestKind.Exit)
					break;
				try
				{
					r.Run();
				}
				catch (Exception e)
				{
					Trace.WriteLine("[AsyncClient] " + e);
				}
			}
			StopIndexer(s);
			if (s.Doc != null)
				s.Doc.Close();
			s.Doc = null;
			if (s.Dll != null)
				s.Dll.Free();
		}

		private static bool Broken(QueryState state)
		{
			return state == QueryState.Stop || state == QueryState.QS_BREAKLOOP || state == QueryState.ST_S_STOP_ENUM;
		}

		private QueryState Raise(Func<QueryState> raise)
		{
			if (t_session != null && t_session.Closed)
				return QueryState.Stop;
			try
			{
				return raise();
			}
			catch (Exception e)
			{
				Trace.WriteLine("[AsyncClient] event handler: " + e);
				return QueryState.Continue;
			}
		}

		private QueryState RaiseEmpty(EmptyDelegat ev)
		{
			return ev == null ? QueryState.Continue : Raise(() => ev());
		}

		private void Notify(NotifyCode code, string description)
		{
			NotifyDelegate ev = OnNotify;
			if (ev != null)
				Raise(() => ev(new Notify { Code = code, Description = description }));
		}

		private void Progress(string action, int percent)
		{
			ProgressDelegate ev = OnProgressChange;
			if (ev != null)
				Raise(() => ev(new Progress { Action = action, Percent = percent }));
		}

		private void SilentStatus(Session s, string msg)
		{
			StringDelegate ev = OnGetSilentStatus;
			if (s.Init.SilentMode && ev != null)
				Raise(() => ev(msg));
		}
		#endregion

		#region engine information
		public List<string> GetFileExtensions()
		{
			return new List<string> { "Text and dump files (*.txt;*.log;*.dmp;*.dump)|*.txt;*.log;*.dmp;*.dump" };
		}

		/// <summary>The code of the product the engine serves; this engine carries none and gives 0.</summary>
		public int GetProductCode()
		{
			return 0;
		}

		/// <summary>The engine's licence: 0 for the demo; -1 when no engine is loaded.</summary>
		public int GetDllVersion()
		{
			return m_session != null && m_session.Dll != null ? m_session.Dll.Version() : -1;
		}

		public ProductFeatures GetProductFeature()
		{
			return new ProductFeatures { OpenFile = true, SaveFile = true, OpenPartition = true, SavePartition = false };
		}

		/// <summary>The ids of the icons in the engine dll; this engine carries none.</summary>
		public List<int> GetIconList()
		{
			return new List<int>();
		}
		#endregion

		#region opening a file
		private bool OpenDocument(Session s, string fname)
		{
			if (s.Doc != null && s.Doc.FileName == fname && !s.Doc.Parsed)
				return true;
			StopIndexer(s);
			if (s.Doc != null)
				s.Doc.Close();
			s.RootLayerPending = false;
			s.RootSent = false;
			s.Doc = String.IsNullOrEmpty(fname) ? null : Document.Open(s.Dll, fname);
			return s.Doc != null;
		}

		public void GetTreeRoot(string fname)
		{
			Post(RequestKind.Query, s =>
			{
				if (!OpenDocument(s, fname))
					return;
				SendTreeRoot(s, fname);
			});
		}

		private void SendTreeRoot(Session s, string fname)
		{
			GetTreeRootDelegate ev = OnGetTreeRoot;
			NodeInfo root = Document.RootNode(fname);
			s.RootSent = true;
			if (ev != null)
				Raise(() => ev(root, fname));
		}

		public void GetRootLayer()
		{
			Post(RequestKind.Query, s =>
			{
				if (s.Doc == null)
					return;
				if (!s.Doc.Parsed)
				{
					s.RootLayerPending = true;
					return;
				}
				SendRootLayer(s);
			});
		}

		private void SendRootLayer(Session s)
		{
			s.RootLayerPending = false;
			SendLayer(s, -1);
			RaiseEmpty(OnGetRootLayer);
		}

		private void SendLayer(Session s, int section)
		{
			NodeDelegate ev = OnGetNode;
			if (ev == null)
				return;
			foreach (int sub in s.Doc.SubSections(section).ToArray())
			{
				NodeInfo node = s.Doc.Node(sub);
				if (Broken(Raise(() => ev(node))))
					break;
			}
		}

		/// <summary>Reads the file: progress while it goes, then the root layer (when asked), the
		/// notifications that it is read, and the search index.</summary>
		public void Init(Init init)
		{
			Post(RequestKind.Parse, s => Parse(s, init));
		}

		/// <summary>A folder (a partition's root) is not read itself: the engine asks which file
		/// in it to open.</summary>
		private void Parse(Session s, Init init)
		{
			s.StopParse = false;
			s.Init = init;
			if (Directory.Exists(init.Fname))
			{
				AskFile(init.Fname);
				return;
			}
			if (!OpenDocument(s, init.Fname))
			{
				NoData(s);
				return;
			}
			Document doc = s.Doc;
			string action = "Reading " + Path.GetFileName(doc.FileName);
			SilentStatus(s, action);
			int percent = 0;
			while (percent < 100 && percent >= 0)
			{
				// a cancelled reading leaves the file unread: its root layer is not given
				if (s.StopParse)
					return;
				int last = percent;
				percent = doc.ParseStep();
				if (percent != last)
					Progress(action, Math.Max(percent, 0));
			}
			doc.Collect();
			doc.Parsed = true;
			if (doc.Damaged > 0)
			{
				CorruptionDelegate ev = OnCorruptionChange;
				Corruption c = new Corruption
				{
					Caption = "Damaged data",
					Msg = String.Format("{0} of {1} bytes of {2} are not text", doc.Damaged, doc.Size, Path.GetFileName(doc.FileName))
				};
				if (ev != null)
					Raise(() => ev(c));
				if (!init.SilentMode && AskDamaged(s, doc))
					doc.SkipDamaged();
			}
			List<int> listed = new List<int>();
			doc.AllRecords(-1, listed);
			if (listed.Count == 0)
			{
				NoData(s);
				return;
			}
			if (s.RootLayerPending)
				SendRootLayer(s);
			// the notifications follow the root layer asked while the file was read
			Post(RequestKind.Parse, f =>
			{
				SilentStatus(f, String.Format("{0}: {1} items in {2} folders", Path.GetFileName(doc.FileName), doc.Records.Count, doc.Sections.Count));
				Notify(NotifyCode.PARSED, doc.FileName);
				Notify(NotifyCode.MsgParseFinished, doc.FileName);
				Notify(NotifyCode.OperationDone, doc.FileName);
				BuildIndex(f);
			});
		}

		/// <summary>Nothing could be read: the reading ends, and the viewer is told there is no data.</summary>
		private void NoData(Session s)
		{
			// a file that can't be read still has its root, under which the viewer tells of it
			if (!s.RootSent)
				SendTreeRoot(s, s.Init.Fname);
			Notify(NotifyCode.PARSED, s.Init.Fname);
			Notify(NotifyCode.MsgParseFinished, s.Init.Fname);
			if (s.Init.SilentMode)
				RaiseEmpty(OnSilentNdr);
			else
			{
				// the tree shows the "no data" status under its root, the viewer the no-data form
				Notify(NotifyCode.OperationQueued, "NDR");
				Notify(NotifyCode.NOTIFY_NEW_MSG, "NDR");
			}
		}

		/// <summary>Indexes the records for search on a thread of its own, with progress; search
		/// is offered when it is done.</summary>
		private void BuildIndex(Session s)
		{
			Document doc = s.Doc;
			StopIndexer(s);
			s.Indexer = new Thread(() => Index(s, doc));
			s.Indexer.Name = "AsyncClient index";
			s.Indexer.IsBackground = true;
			s.Indexer.Start();
		}

		private static void StopIndexer(Session s)
		{
			Thread indexer = s.Indexer;
			if (indexer == null)
				return;
			s.StopIndex = true;
			if (indexer != Thread.CurrentThread)
				indexer.Join();
			s.Indexer = null;
			s.StopIndex = false;
		}

		private void Index(Session s, Document doc)
		{
			t_session = s;
			IndexDelegate ev = OnIndexChanged;
			ulong total = (ulong)doc.Records.Count;
			for (int r = doc.Index.Count; r < doc.Records.Count; r++)
			{
				if (s.StopIndex || s.StopParse)
					return;
				DataTypes.Small.RecordText rt = doc.Text(r);
				string text = (rt.Subject + "\n" + String.Join("\n", rt.Headers.ConvertAll(h => h.Value).ToArray()) + "\n" + rt.Body).ToLowerInvariant();
				lock (doc.Index)
					doc.Index.Add(text);
				ulong indexed = (ulong)r + 1;
				if (ev != null && (indexed % 50 == 0 || indexed == total))
					Raise(() => ev((int)(total - indexed), total, indexed, "Indexing " + Path.GetFileName(doc.FileName)));
			}
			RaiseEmpty(OnEndIndexFile);
			Notify(NotifyCode.ActivateSearch, doc.FileName);
		}
		#endregion

		#region nodes and items
		/// <summary>The node a request names; null when there is none (nothing is answered).</summary>
		private static bool Section(Session s, ObjId obj, out int section)
		{
			section = s.Doc == null ? -2 : s.Doc.SectionOf(obj);
			return section != -2;
		}

		/// <summary>The node the viewer shows. This engine reads every node alike, so it does not
		/// narrow its work to it.</summary>
		public void SetFilter(ulong filter)
		{
		}

		public void GetSubLayer(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				int section;
				if (!Section(s, obj, out section))
					return;
				SendLayer(s, section);
				ObjIdDelegate read = OnNodesReaded, layer = OnGetSubLayer;
				if (read != null)
					Raise(() => read(obj));
				if (layer != null)
					Raise(() => layer(obj));
			});
		}

		public void GetSubCnt(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				int section;
				CountDelegate ev = OnGetSubCnt;
				if (Section(s, obj, out section) && ev != null)
					Raise(() => ev(obj, s.Doc.SubSections(section).Count));
			});
		}

		public void GetItemsCnt(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				int section;
				CountDelegate ev = OnGetItemsCnt;
				if (Section(s, obj, out section) && ev != null)
					Raise(() => ev(obj, s.Doc.SectionRecords(section).Count));
			});
		}

		public void GetItems(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				int section;
				if (!Section(s, obj, out section))
					return;
				ObjIdDelegate start = OnGetItems;
				if (start != null)
					Raise(() => start(obj));
				SendItems(s, s.Doc.SectionRecords(section), 0, s.Doc.SectionRecords(section).Count);
				ObjIdDelegate read = OnItemsReaded;
				if (read != null)
					Raise(() => read(obj));
			});
		}

		private void SendItems(Session s, List<int> records, int first, int count)
		{
			ItemDelegate ev = OnGetItem;
			if (ev == null)
				return;
			for (int i = first; i < first + count && i < records.Count; i++)
			{
				ItemInfo item = s.Doc.Item(records[i]);
				if (Broken(Raise(() => ev(item))))
					break;
			}
		}

		public void GetItemsFirstPage(ObjId obj) { GetItemsPage(obj, p => 0); }
		public void GetItemsNextPage(ObjId obj) { GetItemsPage(obj, p => p + 1); }
		public void GetItemsPrevPage(ObjId obj) { GetItemsPage(obj, p => p - 1); }
		public void GetItemsLastPage(ObjId obj) { GetItemsPage(obj, p => int.MaxValue); }

		/// <summary>One page of a node's items: the items, then the page (its number from 1, whether
		/// pages come before and after it), then items-read. The last page holds the node's last
		/// PageSize items, so every page is full (the list shows a page when its cache of PageSize
		/// items fills).</summary>
		private void GetItemsPage(ObjId obj, Func<int, int> move)
		{
			Post(RequestKind.Query, s =>
			{
				int section;
				if (!Section(s, obj, out section))
					return;
				List<int> records = s.Doc.SectionRecords(section);
				int pages = Math.Max(1, (records.Count + Document.PageSize - 1) / Document.PageSize);
				int page;
				s.Doc.Pages.TryGetValue(obj.Id, out page);
				page = Math.Max(0, Math.Min(pages - 1, move(page)));
				s.Doc.Pages[obj.Id] = page;
				int first = Math.Max(0, Math.Min(page * Document.PageSize, records.Count - Document.PageSize));
				SendItems(s, records, first, Document.PageSize);
				ItemPage ip = new ItemPage
				{
					Node = obj,
					PageNum = (uint)page + 1,
					ItemsQnt = Math.Min(Document.PageSize, records.Count - first),
					HavePrev = page > 0,
					HaveNext = page < pages - 1
				};
				ItemPageDelegate ev = OnItemsPageReaded;
				if (ev != null)
					Raise(() => ev(ip));
				ObjIdDelegate read = OnItemsReaded;
				if (read != null)
					Raise(() => read(obj));
			});
		}

		public void GetDataNode(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				DataDelegate ev = OnGetDataNode;
				if (s.Doc != null && ev != null)
				{
					DataInfo data = s.Doc.NodeData(obj);
					Raise(() => ev(obj, data));
				}
			});
		}

		public void GetDataItem(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				DataDelegate ev = OnGetDataItem;
				if (s.Doc != null && ev != null)
				{
					DataInfo data = s.Doc.ItemData(obj);
					Raise(() => ev(obj, data));
				}
			});
		}

		public void GetHierarchy(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				HierarchyDelegate ev = OnGetHierarchy;
				if (s.Doc == null || ev == null)
					return;
				string path;
				List<NodeInfo> nodes = s.Doc.Hierarchy(obj, out path);
				Raise(() => ev(obj, path, nodes));
			});
		}

		/// <summary>A click on the engine's notification balloon; this engine shows none.</summary>
		public void BubleClick()
		{
		}
		#endregion

		#region search
		public void StartSearch()
		{
			Post(RequestKind.Query, s =>
			{
				SearchDelegate ev = OnStartSearch;
				if (s.Doc == null || !s.Doc.Parsed || ev == null)
					return;
				Searcher searcher = new Searcher(s.Doc);
				Raise(() => ev(searcher));
			});
		}

		public void GetSearchItem(ObjId obj)
		{
			Post(RequestKind.Query, s =>
			{
				ItemDelegate ev = OnGetSearchItem;
				int record = s.Doc == null ? -1 : s.Doc.RecordOf(obj);
				if (record < 0 || ev == null)
					return;
				ItemInfo item = s.Doc.Item(record);
				Raise(() => ev(item));
			});
		}

		public void EndSearch()
		{
			Post(RequestKind.Query, s => RaiseEmpty(OnEndSearch));
		}
		#endregion

		#region saving and cancelling
		/// <summary>Saves the records of the given nodes (with their sub-nodes) and items into the
		/// folder rec.Fname, one file per record in a folder per node, with progress.</summary>
		public void Recover(Recover rec)
		{
			Post(RequestKind.Recover, s =>
			{
				s.StopRecover = false;
				Document doc = s.Doc;
				if (doc == null)
				{
					RaiseEmpty(OnRecoverFinish);
					return;
				}
				List<int> records = new List<int>();
				foreach (ObjId obj in rec.Items)
				{
					int record = doc.RecordOf(obj);
					if (record >= 0)
						records.Add(record);
					else if (doc.SectionOf(obj) != -2)
						doc.AllRecords(doc.SectionOf(obj), records);
				}
				records = new List<int>(new SortedSet<int>(records));
				string target = String.IsNullOrEmpty(rec.Fname) ? Path.GetDirectoryName(Path.GetFullPath(doc.FileName)) : rec.Fname;
				// in batch mode every file gets a folder of its own in the target
				if (s.Init.SilentMode)
					target = Path.Combine(target, Document.Sanitize(Path.GetFileNameWithoutExtension(doc.FileName)));
				int saved = 0;
				List<string> scripts = new List<string>();
				for (int i = 0; i < records.Count; i++)
				{
					if (s.StopRecover)
						return;
					int r = records[i];
					int section = doc.Records[r].Section;
					string subject = doc.Text(r).Subject;
					string dir = Path.Combine(target, doc.SectionPath(section));
					bool script = doc.IsScript(r);
					string name = String.Format("{0:D4} {1}.{2}", doc.Sections[section].Records.IndexOf(r) + 1, Document.Sanitize(subject), script ? "sql" : "txt");
					try
					{
						Directory.CreateDirectory(dir);
						if (doc.Save(r, Path.Combine(dir, name)))
						{
							saved++;
							if (script)
								scripts.Add(Path.Combine(doc.SectionPath(section), name));
						}
					}
					catch (Exception e)
					{
						Trace.WriteLine("[AsyncClient] save: " + e.Message);
					}
					if ((i + 1) * 100 / records.Count != i * 100 / records.Count)
						Progress("Saving " + subject, (i + 1) * 100 / records.Count);
				}
				SilentStatus(s, String.Format("{0} of {1} items saved to {2}", saved, records.Count, target));
				string list = scripts.Count > 0 ? WriteScriptList(target, scripts) : null;
				RaiseEmpty(OnRecoverFinish);
				if (list != null && !s.Init.SilentMode)
					AskImport(list, target, scripts.Count);
			});
		}

		/// <summary>Stops reading the file (stopParse) and/or saving (stopRecover); what waits of
		/// that work is dropped, and the cancel finish follows the requests asked before.</summary>
		public void Cancel(bool stopParse, bool stopRecover)
		{
			Session s = m_session;
			if (s == null || s.Dll == null)
				return;
			lock (s.Queue)
			{
				if (s.Closed)
					return;
				if (stopParse)
					s.StopParse = true;
				if (stopRecover)
					s.StopRecover = true;
				LinkedListNode<Request> n = s.Queue.First;
				while (n != null)
				{
					LinkedListNode<Request> next = n.Next;
					if ((stopParse && n.Value.Kind == RequestKind.Parse) || (stopRecover && n.Value.Kind == RequestKind.Recover))
						s.Queue.Remove(n);
					n = next;
				}
				CancelFinishDelegate ev = OnCancelFinish;
				s.Queue.AddLast(new Request(RequestKind.Query, () =>
				{
					if (ev != null)
						Raise(() => ev(stopParse, stopRecover));
				}));
				Monitor.Pulse(s.Queue);
			}
		}
		#endregion

		#region engine forms and partitions
		/// <summary>The engine's commands on the buttons of its forms (98 starts the product's
		/// import tool in the viewer).</summary>
		private const int CmdCancel = 1, CmdOpen = 2, CmdKeep = 3, CmdSkip = 4, CmdImport = 98;

		/// <summary>The command a user chose on a form the engine asked for: on the open-file form,
		/// Open reads the chosen file and Cancel ends the opening.</summary>
		public void SendFormCommand(int cmd, UserForm form)
		{
			if (form.IdDialog == 2 && m_session != null)
				m_session.Answer = cmd;
			if (form.IdDialog != 5)
				return;
			string fname = form.Controls.Count > 4 ? form.Controls[4].Text : "";
			Post(RequestKind.Parse, s =>
			{
				if (cmd != CmdOpen || String.IsNullOrEmpty(fname))
				{
					CancelFinishDelegate cancel = OnCancelFinish;
					if (cancel != null)
						Raise(() => cancel(true, false));
					return;
				}
				Init init = new Init { Fname = fname, SilentMode = s.Init.SilentMode, LicenseVersion = s.Init.LicenseVersion };
				if (!OpenDocument(s, fname))
				{
					s.Init = init;
					NoData(s);
					return;
				}
				SendTreeRoot(s, fname);
				Parse(s, init);
			});
		}

		/// <summary>The engine's settings for a file with damaged data: keep the items holding it,
		/// or leave them out. The viewer answers while the form is shown (SendFormCommand).</summary>
		private bool AskDamaged(Session s, Document doc)
		{
			FormDelegate ev = OnShowForm;
			if (ev == null)
				return false;
			UserForm form = new UserForm { IdDialog = 2 };
			form.Controls.Add(new Control { Type = ControlType.TypeText, Text = String.Format(
				"{0} bytes of {1} are damaged (not text). Items holding damaged data can be kept or left out.", doc.Damaged, Path.GetFileName(doc.FileName)) });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Keep damaged items", Cmd = CmdKeep });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Leave them out", Cmd = CmdSkip, DefaultButton = true });
			s.Answer = 0;
			Raise(() => ev(form));
			return s.Answer == CmdSkip;
		}

		private void AskFile(string folder)
		{
			FormDelegate ev = OnShowForm;
			if (ev == null)
				return;
			UserForm form = new UserForm { IdDialog = 5 };
			form.Controls.Add(new Control { Type = ControlType.TypeText, Text = "Select the file to open in " + folder });
			form.Controls.Add(new Control { Type = ControlType.TypeText, Text = folder });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Cancel", Cmd = CmdCancel });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Open", Cmd = CmdOpen, DefaultButton = true });
			form.Controls.Add(new Control { Type = ControlType.TypeText });
			Raise(() => ev(form));
		}

		/// <summary>The list of the saved SQL scripts, written beside them; null when it can't be.</summary>
		private static string WriteScriptList(string target, List<string> scripts)
		{
			string list = Path.Combine(target, "scripts.txt");
			try
			{
				File.WriteAllLines(list, scripts.ToArray());
				return list;
			}
			catch (Exception e)
			{
				Trace.WriteLine("[AsyncClient] script list: " + e.Message);
				return null;
			}
		}

		/// <summary>The engine offers to import the saved scripts (command 98, with their list as
		/// its parameter).</summary>
		private void AskImport(string list, string target, int count)
		{
			FormDelegate ev = OnShowForm;
			if (ev == null)
				return;
			UserForm form = new UserForm { IdDialog = 1, StringParam = list };
			form.Controls.Add(new Control { Type = ControlType.TypeText, Text = String.Format("{0} SQL scripts were saved to {1}. Import them into the database now?", count, target) });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&No", Cmd = CmdCancel });
			form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Yes", Cmd = CmdImport, DefaultButton = true });
			Raise(() => ev(form));
		}

		public void GetPartitions(ref TableEx table)
		{
			table = Partitions();
		}

		private static FieldTable Partitions()
		{
			FieldTable table = new FieldTable();
			table.Columns.AddRange(new[] { "Name", "Path", "Format", "Size" });
			foreach (DriveInfo d in DriveInfo.GetDrives())
			{
				try
				{
					if (!d.IsReady)
						continue;
					List<SimpleField> row = new List<SimpleField>
					{
						new SimpleField { Name = "Name", Text = d.Name },
						new SimpleField { Name = "Path", Text = d.RootDirectory.FullName },
						new SimpleField { Name = "Format", Text = d.DriveFormat },
						new SimpleField { Name = "Size", Text = d.TotalSize.ToString(), Digit = (int)(d.TotalSize >> 20), Type = SimpleField.FlagText | SimpleField.FlagDigit }
					};
					table.Rows.Add(row);
					table.Data.Add(row.ConvertAll(f => f.Text));
				}
				catch (Exception)
				{
				}
			}
			table.SelectedRow = table.Rows.Count > 0 ? 0 : -1;
			return table;
		}

		/// <summary>Asks the viewer to show the partition table; choosing a row opens it.</summary>
		public void ShowOpenPartitionDialog()
		{
			Post(RequestKind.Query, s =>
			{
				FormDelegate ev = OnShowForm;
				if (ev == null)
					return;
				UserForm form = new UserForm { IdDialog = 6 };
				form.Controls.Add(new Control { Type = ControlType.TypeText, Text = "Select the partition to open" });
				form.Controls.Add(new Control { Type = ControlType.Table, Table = Partitions() });
				form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Cancel", CmdGui = GuiCommand.CloseRecoverForm });
				form.Controls.Add(new Control { Type = ControlType.TypeButton, Text = "&Open", DefaultButton = true, CmdGui = GuiCommand.SendPartParam });
				Raise(() => ev(form));
			});
		}
		#endregion
	}
}
