/*
 * Adapts the asynchronous engine client to a single controller object. The constructor subscribes
 * one private handler to each engine event, and each handler forwards that event's arguments to
 * the matching controller method. Every handler reads the shared controller field at the moment
 * the event fires, so the QueryState the engine receives depends on whether a controller is
 * attached at that moment. Most handlers return the controller's own answer. The init, cancel,
 * tree-root, root-layer and end-of-search handlers call the controller but always answer Stop
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using AsyncClient;
using DataTypes = AsyncClient.DataTypes;
using SearchSystem = AsyncClient.SearchSystem;

namespace WELVATOR
{
    public class UGClient : AsyncClient.AsyncClient
    {
        /// <summary>
        /// Receives every forwarded event, and null is allowed. Because the field is protected, a
        /// derived client can replace or clear it after construction, and the next event sees the
        /// change.
        /// </summary>
        protected UGController m_controller = null;
        /// <summary>
        /// The controller is stored before any event is subscribed, so no handler attached here
        /// runs before the field is set. The dll name is passed unchanged to the base client.
        /// </summary>
        public UGClient(UGController controller, string dll_name) : base(dll_name)
        {
            m_controller = controller;

            // Each handler's signature must match the delegate type the base client declares for
            // its event, and its QueryState return value is the answer the engine gets.
            this.OnGetNode += new NodeDelegate(OnGotNode);
            this.OnInitFinish += new EmptyDelegat(OnInitted);
            // Initial and repeated initialisation share one handler, so the controller gets the
            // same OnInitFinished call for both and cannot tell them apart.
            this.OnReInitFinish += new EmptyDelegat(OnInitted);
            this.OnCancelFinish += new CancelFinishDelegate(OnCancelFinished);
            this.OnGetTreeRoot += new GetTreeRootDelegate(OnGotTreeRoot);
            this.OnGetRootLayer += new EmptyDelegat(OnGotRootLayer);
            this.OnGetSubLayer += new ObjIdDelegate(OnGotSubLayer);
            this.OnGetSubCnt += new CountDelegate(OnGotSubCnt);
            this.OnNodesReaded += new ObjIdDelegate(OnReadedNodes);
            this.OnGetItems += new ObjIdDelegate(OnGotItems);
            this.OnGetItem += new ItemDelegate(OnGotItem);
            this.OnGetSearchItem += new ItemDelegate(OnGotSearchItem);
            this.OnGetItemsCnt += new CountDelegate(OnGotItemsCnt);
            this.OnGetDataNode += new DataDelegate(OnGotDataNode);
            this.OnGetDataItem += new DataDelegate(OnGotDataItem);
            this.OnItemsReaded += new ObjIdDelegate(OnReadedItems);
            this.OnItemsPageReaded += new ItemPageDelegate(OnReadedItemsPage);
            this.OnGetHierarchy += new HierarchyDelegate(OnGotHierarchy);
            this.OnStartSearch += new SearchDelegate(OnStartedSearch);
            this.OnEndSearch += new EmptyDelegat(OnEndedSearch);
            this.OnIndexChanged += new IndexDelegate(OnChangedIndex);
            this.OnEndIndexFile += new EmptyDelegat(OnEndedIndexFile);
            this.OnRecoverFinish += new EmptyDelegat(OnRecoverFinished);
            this.OnProgressChange += new ProgressDelegate(OnProgressChanged);
            this.OnGetSilentStatus += new StringDelegate(OnGotSilentStatus);
            this.OnCorruptionChange += new CorruptionDelegate(OnCorruptionChanged);
            this.OnNotify += new NotifyDelegate(OnGotNotify);
            this.OnShowForm += new FormDelegate(OnShowFormGot);
            this.OnSilentNdr += new EmptyDelegat(OnSilentNdrGot);
        }

        /// <summary>
        /// Returns the controller's verdict for each node, and refuses the node with Stop when no
        /// controller is attached.
        /// </summary>
        private QueryState OnGotNode(DataTypes.Full.NodeInfo node)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotNode(node);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Notifies the controller but answers Stop in every case, since no value from the
        /// controller is used here.
        /// </summary>
        private QueryState OnInitted()
        {
            if (m_controller != null)
            {
                m_controller.OnInitFinished();
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Passes both flags through unchanged; for example, stopParse true with stopRecover false
        /// reaches the controller as that same pair.
        /// </summary>
        private QueryState OnCancelFinished(bool stopParse, bool stopRecover)
        {
            if (m_controller != null)
            {
                m_controller.OnCancelFinished(stopParse, stopRecover);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// The order matters: the controller sees the root and file name before GetRootLayer runs.
        /// </summary>
        private QueryState OnGotTreeRoot(DataTypes.Full.NodeInfo root, string fname)
        {
            if (m_controller != null)
            {
                m_controller.OnGotTreeRoot(root, fname);
            }
            // GetRootLayer is called even with no controller attached. A root-layer event that
            // follows would then only get Stop.
            GetRootLayer();
            return QueryState.Stop;
        }

        private QueryState OnGotRootLayer()
        {
            if (m_controller != null)
            {
                m_controller.OnGotRootLayer();
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Sub-layer, sub-count and nodes-read events pass the object id straight through, so the
        /// controller decides for each folder whether the engine continues.
        /// </summary>
        private QueryState OnGotSubLayer(DataTypes.Full.ObjId obj)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotSubLayer(obj);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotSubCnt(DataTypes.Full.ObjId obj, int count)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotSubCnt(obj, count);
            }
            return QueryState.Stop;
        }

        private QueryState OnReadedNodes(DataTypes.Full.ObjId obj)
        {
            if (m_controller != null)
            {
                return m_controller.OnReadedNodes(obj);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotItems(DataTypes.Full.ObjId obj)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotItems(obj);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Listed items and search-result items go to separate controller methods, so the
        /// controller can treat the two kinds differently.
        /// </summary>
        private QueryState OnGotItem(DataTypes.Full.ItemInfo item)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotItem(item);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotSearchItem(DataTypes.Full.ItemInfo item)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotSearchItem(item);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// The count arrives as an int and is forwarded as is, with no range check here.
        /// </summary>
        private QueryState OnGotItemsCnt(DataTypes.Full.ObjId obj, int count)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotItemsCnt(obj, count);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotDataNode(DataTypes.Full.ObjId obj, DataTypes.Full.DataInfo data)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotDataNode(obj, data);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotDataItem(DataTypes.Full.ObjId obj, DataTypes.Full.DataInfo data)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotDataItem(obj, data);
            }
            return QueryState.Stop;
        }

        private QueryState OnReadedItems(DataTypes.Full.ObjId obj)
        {
            if (m_controller != null)
            {
                return m_controller.OnReadedItems(obj);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// A page of items is forwarded as one object rather than item by item.
        /// </summary>
        private QueryState OnReadedItemsPage(DataTypes.Full.ItemPage page)
        {
            if (m_controller != null)
            {
                return m_controller.OnReadedItemsPage(page);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Forwards the id, full path and node list in one call, with no null or empty check on any
        /// of them here.
        /// </summary>
        private QueryState OnGotHierarchy(DataTypes.Full.ObjId obj, string fullPath, List<DataTypes.Full.NodeInfo> nodes)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotHierarchy(obj, fullPath, nodes);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// The controller's answer on the Searcher decides how the engine proceeds. The
        /// end-of-search handler below always answers Stop.
        /// </summary>
        private QueryState OnStartedSearch(SearchSystem.Searcher searcher)
        {
            if (m_controller != null)
            {
                return m_controller.OnStartedSearch(searcher);
            }
            return QueryState.Stop;
        }

        private QueryState OnEndedSearch()
        {
            if (m_controller != null)
            {
                m_controller.OnEndedSearch();
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// The counters pass through unconverted; a ratio such as 250 indexed out of 1000 total is
        /// left for the controller to compute.
        /// </summary>
        private QueryState OnChangedIndex(int indexLeft, ulong total, ulong indexed, string text)
        {
            if (m_controller != null)
            {
                return m_controller.OnChangedIndex(indexLeft, total, indexed, text);
            }
            return QueryState.Stop;
        }

        private QueryState OnEndedIndexFile()
        {
            if (m_controller != null)
            {
                return m_controller.OnEndedIndexFile();
            }
            return QueryState.Stop;
        }

        private QueryState OnRecoverFinished()
        {
            if (m_controller != null)
            {
                return m_controller.OnRecoverFinished();
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// Progress, silent status, corruption and notify events each carry one payload and return
        /// the controller's verdict.
        /// </summary>
        private QueryState OnProgressChanged(DataTypes.Full.Progress data)
        {
            if (m_controller != null)
            {
                return m_controller.OnProgressChanged(data);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotSilentStatus(string msg)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotSilentStatus(msg);
            }
            return QueryState.Stop;
        }

        private QueryState OnCorruptionChanged(DataTypes.Full.Corruption data)
        {
            if (m_controller != null)
            {
                return m_controller.OnCorruptionChanged(data);
            }
            return QueryState.Stop;
        }

        private QueryState OnGotNotify(DataTypes.Full.Notify data)
        {
            if (m_controller != null)
            {
                return m_controller.OnGotNotify(data);
            }
            return QueryState.Stop;
        }

        /// <summary>
        /// With no controller attached, a form request gets Stop, and this client shows nothing
        /// itself.
        /// </summary>
        private QueryState OnShowFormGot(DataTypes.Full.UserForm form)
        {
            if (m_controller != null)
            {
                return m_controller.OnShowFormGot(form);
            }
            return QueryState.Stop;
        }

        private QueryState OnSilentNdrGot()
        {
            if (m_controller != null)
            {
                return m_controller.OnSilentNdrGot();
            }
            return QueryState.Stop;
        }
    }
}
