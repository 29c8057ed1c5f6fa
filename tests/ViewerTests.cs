using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataTypes.Full;
using WELVATOR;
using WELVATOR.SynoLin;
using WELVATOR.UserControls;
using Xunit;

namespace belrara.Tests
{
    // The viewer's own parts that need no engine: its command line (batch mode), the tree's
    // check boxes and what Save Selected Items takes from them, the hotkey letters of the preview.
    public class ViewerTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "ugtests-" + Guid.NewGuid().ToString("N"));

        public ViewerTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        [Fact]
        public void BatchArgumentsAreCheckedAsTheControllerNamesThem()
        {
            string target = Directory.CreateDirectory(Path.Combine(m_dir, "out")).FullName;
            string files = Directory.CreateDirectory(Path.Combine(m_dir, "in")).FullName;
            Assert.Equal(WELVATOR.ConsoleResult.NOARGUMENTS, UGStartup.CheckArguments(new string[0]));
            Assert.Equal(WELVATOR.ConsoleResult.BADRGUMENTSCOUNT, UGStartup.CheckArguments(new[] { "a.txt" }));
            Assert.Equal(WELVATOR.ConsoleResult.TARGETDIRDOESNTEXIST, UGStartup.CheckArguments(new[] { "a.txt", Path.Combine(m_dir, "none") }));
            Assert.Equal(WELVATOR.ConsoleResult.FILEDIRISEMPTY, UGStartup.CheckArguments(new[] { files, target }));
            Assert.Equal(WELVATOR.ConsoleResult.FILEDIRDOESNTEXIST, UGStartup.CheckArguments(new[] { Path.Combine(m_dir, "none.txt"), target }));

            File.WriteAllText(Path.Combine(files, "b.txt"), "x");
            File.WriteAllText(Path.Combine(files, "a.txt"), "x");
            File.WriteAllText(Path.Combine(files, "c.log"), "x");
            Assert.Equal(WELVATOR.ConsoleResult.NOERROR, UGStartup.CheckArguments(new[] { Path.Combine(files, "*.txt"), target }));
            Assert.Equal(new[] { "a.txt", "b.txt" }, UGStartup._FilePaths.ConvertAll(Path.GetFileName).ToArray());
            Assert.Equal(target, UGStartup._TargetDir);
        }

        private static NodeInfo Node(ulong id, ulong parent, string name)
        {
            NodeInfo info = new NodeInfo { Name = name };
            info.Description.Id = id;
            info.Description.Parent = new ObjId { Id = parent };
            return info;
        }

        [Fact]
        public void CheckedNodesAndTheirSubTreesAreWhatIsSaved()
        {
            using (UGTree tree = new UGTree())
            {
                tree.AddElement(Node(1, 0, "file"), false);
                tree.AddElement(Node(2, 1, "Inbox"), false);
                tree.AddElement(Node(3, 2, "Projects"), false);
                tree.AddElement(Node(4, 1, "Sent"), false);
                UGTreeNode inbox = tree.FindElement(new ObjId { Id = 2 }, tree.Nodes);
                UGTreeNode projects = tree.FindElement(new ObjId { Id = 3 }, tree.Nodes);
                Assert.Same(inbox, projects.Parent);

                tree.SetNextState(projects);
                // Projects is all Inbox holds: Inbox is checked whole, the file partly
                Assert.Equal(1, tree.GetCheck(projects));
                Assert.Equal(1, tree.GetCheck(inbox));
                Assert.Equal(2, tree.GetCheck(tree.GetRootNode()));

                List<ObjId> saved = new List<ObjId>();
                tree.FillCheckedElementsList(saved, tree.GetRootNode());
                Assert.Equal(new ulong[] { 2 }, saved.ConvertAll(o => o.Id).ToArray());

                tree.SetNextState(tree.GetRootNode());
                Assert.Equal(1, tree.GetCheck(tree.FindElement(new ObjId { Id = 4 }, tree.Nodes)));
                saved.Clear();
                tree.FillCheckedElementsList(saved, tree.GetRootNode());
                Assert.Equal(new ulong[] { 1 }, saved.ConvertAll(o => o.Id).ToArray());

                tree.SetNextState(tree.GetRootNode());
                saved.Clear();
                tree.FillCheckedElementsList(saved, tree.GetRootNode());
                Assert.Empty(saved);
                Assert.Equal(0, tree.GetCheck(projects));
            }
        }

        [Fact]
        public void TreeCountsAndStatusNodeFollowTheEngine()
        {
            using (UGTree tree = new UGTree())
            {
                NodeInfo inbox = Node(2, 1, "Inbox");
                inbox.CountType = SubView.Items;
                tree.AddElement(Node(1, 0, "file"), false);
                tree.AddProcessingNode(ProcessingNodeStatus.Processing);
                Assert.True(tree.ContainElement(tree.CreateObjId(tree.PROCESS)));
                tree.AddElement(inbox, false);
                tree.AddElement(inbox, false);
                Assert.Equal(2, tree.GetRootNode().Nodes.Count);
                tree.AddSubCount(inbox.Description, 7, false);
                tree.AddSubCount(inbox.Description, 1, true);
                UGTreeNode node = tree.FindElement(inbox.Description, tree.Nodes);
                Assert.Equal("Inbox (7)", node.Text);
                Assert.True(((UGTreeNode)node.Nodes[0]).m_is_fake_elem);
                tree.DeleteProcessingNode();
                Assert.False(tree.ContainElement(tree.CreateObjId(tree.PROCESS)));
            }
        }

        [Fact]
        public void AFolderOfMoreThanAPageIsListedInFullPages()
        {
            // the list shows a page when its cache of UGList.ListCacheSize items fills
            string file = Path.Combine(m_dir, "big.txt");
            using (StreamWriter w = new StreamWriter(file))
            {
                w.WriteLine("[Big]");
                for (int i = 0; i < 250; i++)
                    w.WriteLine("Subject: Message " + i + "\n");
            }
            AutoResetEvent done = new AutoResetEvent(false);
            NodeInfo big = null;
            ItemPage page = null;
            List<string> items = new List<string>();
            AsyncClient.AsyncClient client = new AsyncClient.AsyncClient(Path.Combine(RecoveryTests.InstallFolder, "myrdemo.dll"));
            client.OnGetTreeRoot += (root, fname) => { client.GetRootLayer(); return QueryState.Stop; };
            client.OnGetNode += node => { big = node; return QueryState.Continue; };
            client.OnNotify += n => { if (n.Code == NotifyCode.ActivateSearch) done.Set(); return QueryState.Continue; };
            client.OnGetItem += item => { items.Add(((SimpleField)item.Data[1]).Text); return QueryState.Continue; };
            client.OnItemsPageReaded += p => { page = p; return QueryState.Continue; };
            client.OnItemsReaded += obj => { done.Set(); return QueryState.Continue; };
            try
            {
                Assert.True(client.Connect());
                client.GetTreeRoot(file);
                client.Init(new Init { Fname = file });
                Assert.True(done.WaitOne(10000));
                Assert.Equal(ListMode.CompleteList, big.ListMode);

                Action<Action<ObjId>, uint, string, bool, bool> step = (go, num, first, prev, next) =>
                {
                    items.Clear();
                    go(big.Description);
                    Assert.True(done.WaitOne(5000));
                    Assert.Equal(UGList.ListCacheSize, items.Count);
                    Assert.Equal(UGList.ListCacheSize, page.ItemsQnt);
                    Assert.Equal(first, items[0]);
                    Assert.Equal(new[] { num, prev ? 1u : 0u, next ? 1u : 0u }, new[] { page.PageNum, page.HavePrev ? 1u : 0u, page.HaveNext ? 1u : 0u });
                };
                step(client.GetItemsFirstPage, 1, "Message 0", false, true);
                step(client.GetItemsNextPage, 2, "Message 100", true, true);
                step(client.GetItemsLastPage, 3, "Message 150", true, false);
                step(client.GetItemsPrevPage, 2, "Message 100", true, true);
            }
            finally
            {
                client.Close();
            }
        }

        [Fact]
        public void PreviewPagesAreClearedWhileAnyTabIsShown()
        {
            using (Form form = new Form())
            {
                UGPreviewTab preview = new UGPreviewTab { Dock = DockStyle.Fill };
                form.Controls.Add(preview);
                form.Show();
                TabControl tabs = (TabControl)typeof(UGPreviewTab).GetField("UGTabCtrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(preview);
                tabs.Visible = true;
                tabs.TabPages.Add("Text");
                tabs.TabPages.Add("Fields");
                tabs.TabPages.Add("Hex");
                tabs.SelectedIndex = 2;
                // the shown page's view has the focus, as page_Enter puts it there
                TextBox view = new TextBox();
                tabs.TabPages[2].Controls.Add(view);
                view.Focus();
                Application.DoEvents();

                preview.Notification(UGCommand.ClearCtrl, null);
                Assert.Empty(tabs.TabPages);
            }
        }

        [Fact]
        public void PreviewTabHotkeyIsTheMarkedLetter()
        {
            UGHotKeys keys = new UGHotKeys(IntPtr.Zero);
            Assert.Equal('T', keys.GetHotkeyFromString("&Text"));
            Assert.Equal('X', keys.GetHotkeyFromString("He&x"));
            Assert.Equal(0, keys.GetHotkeyFromString("Fields && more"));
        }
    }
}
