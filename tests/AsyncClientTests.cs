using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using AsyncClient.DataTypes.Enums;
using AsyncClient.DataTypes.Full;
using AsyncClient.SearchSystem;
using Xunit;

namespace belrara.Tests
{
    // The viewer's engine client (AsyncClient) over the engine stand-in (myrdemo.dll): what it reads
    // from a file, in the order the viewer's controller expects it.
    public class AsyncClientTests
    {
        private const string Sample =
            "Loose note.\n\n" +
            "[Inbox]\nFrom: alice@example.com\nSubject: Report\nDate: 2024-03-01 10:15\nAttach: sums.csv; a,b\nTotals attached.\n\n" +
            "From: carol@example.com\nSubject: Lunch\nFriday?\n\n" +
            "[Inbox/Old]\nCREATE TABLE t (id int);\n\n" +
            "[Sent]\nSubject: Re: Report\nThanks for the totals.\n";

        private readonly List<string> m_events = new List<string>();
        private readonly AutoResetEvent m_done = new AutoResetEvent(false);
        private readonly AsyncClient.AsyncClient m_client;
        private readonly List<NodeInfo> m_nodes = new List<NodeInfo>();
        private readonly List<ItemInfo> m_items = new List<ItemInfo>();
        private readonly string m_dir;

        public AsyncClientTests()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "ac-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            m_client = new AsyncClient.AsyncClient(Path.Combine(RecoveryTests.InstallFolder, "myrdemo.dll"));
            m_client.OnGetTreeRoot += (root, fname) => { Log("root " + root.Name); m_client.GetRootLayer(); return QueryState.Stop; };
            m_client.OnGetNode += node => { Log("node " + node.Name); lock (m_nodes) m_nodes.Add(node); return QueryState.Continue; };
            m_client.OnGetRootLayer += () => { Log("root layer"); return QueryState.Stop; };
            m_client.OnGetItem += item => { lock (m_items) m_items.Add(item); return QueryState.Continue; };
            m_client.OnItemsReaded += obj => { Log("items read"); m_done.Set(); return QueryState.Continue; };
            m_client.OnNotify += n => { Log(n.Code.ToString()); if (n.Code == NotifyCode.ActivateSearch) m_done.Set(); return QueryState.Continue; };
            m_client.OnRecoverFinish += () => { Log("recover finish"); m_done.Set(); return QueryState.Continue; };
            m_client.OnCancelFinish += (parse, recover) => { Log("cancel finish " + parse + " " + recover); m_done.Set(); return QueryState.Continue; };
        }

        private void Log(string s)
        {
            lock (m_events)
                m_events.Add(s);
        }

        private string Open(string text)
        {
            string file = Path.Combine(m_dir, "mail.txt");
            File.WriteAllText(file, text);
            Assert.True(m_client.Connect());
            m_client.GetTreeRoot(file);
            m_client.Init(new Init { Fname = file });
            Assert.True(m_done.WaitOne(10000));
            return file;
        }

        private NodeInfo Node(string name)
        {
            lock (m_nodes)
                return m_nodes.First(n => n.Name == name);
        }

        [Fact]
        public void OpeningAFileGivesTheTreeInTheControllersOrderAndTheItemsOfAFolder()
        {
            Open(Sample);
            lock (m_events)
                Assert.Equal(new[] { "root mail.txt", "node Records", "node Inbox", "node Sent", "root layer",
                    "PARSED", "MsgParseFinished", "OperationDone", "ActivateSearch" }, m_events.ToArray());
            Assert.Equal(0, m_client.GetDllVersion());

            int subs = -1, items = -1;
            m_client.OnGetSubCnt += (obj, n) => { subs = n; return QueryState.Continue; };
            m_client.OnGetItemsCnt += (obj, n) => { items = n; m_done.Set(); return QueryState.Continue; };
            m_client.GetSubCnt(Node("Inbox").Description);
            m_client.GetItemsCnt(Node("Inbox").Description);
            Assert.True(m_done.WaitOne(5000));
            Assert.Equal(1, subs);
            Assert.Equal(2, items);

            m_client.GetSubLayer(Node("Inbox").Description);
            m_client.GetItems(Node("Inbox").Description);
            Assert.True(m_done.WaitOne(5000));
            Assert.Equal(Node("Inbox").Description.Id, Node("Old").Description.Parent.Id);
            Assert.Equal(new[] { "Report", "Lunch" }, m_items.Select(i => ((SimpleField)i.Data[1]).Text).ToArray());
            Assert.Equal("alice@example.com", ((SimpleField)m_items[0].Data[3]).Text);
            Assert.Equal(" x 1", ((SimpleField)m_items[0].Data[5]).Text);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 15, 0), ((SimpleField)m_items[0].Data[6]).Time);
            Assert.True(m_items.All(i => i.Description.Parent == Node("Inbox").Description));
        }

        [Fact]
        public void CancellingTheReadingEndsItWithoutTheTreeOrTheReadNotifications()
        {
            string file = Path.Combine(m_dir, "big.txt");
            using (StreamWriter w = new StreamWriter(file))
                for (int i = 0; i < 100000; i++)
                    w.Write("[F" + (i / 1000) + "]\nSubject: s" + i + "\nline\n\n");
            Assert.True(m_client.Connect());
            m_client.GetTreeRoot(file);
            m_client.Init(new Init { Fname = file });
            m_client.Cancel(true, false);
            Assert.True(m_done.WaitOne(10000));
            Thread.Sleep(300);
            lock (m_events)
            {
                Assert.Equal("cancel finish True False", m_events.Last());
                Assert.DoesNotContain("root layer", m_events);
                Assert.DoesNotContain("PARSED", m_events);
            }
            Assert.Empty(m_nodes);
        }

        [Fact]
        public void AnItemsPreviewShowsItsTextFieldsAttachmentAndBytes()
        {
            Open(Sample);
            m_client.GetItems(Node("Inbox").Description);
            Assert.True(m_done.WaitOne(5000));
            DataInfo data = null;
            m_client.OnGetDataItem += (obj, d) => { data = d; m_done.Set(); return QueryState.Continue; };
            m_client.GetDataItem(m_items[0].Description);
            Assert.True(m_done.WaitOne(5000));

            Assert.Equal("Totals attached.", data.Views.Single(v => v.Type == ViewMode.ViewText).StringValue);
            Assert.Contains(new List<string> { "Subject", "Report" }, data.Views.Single(v => v.Type == ViewMode.ViewTable).Table.Data);
            AsyncClient.DataTypes.Full.FileInfo file = data.Views.Single(v => v.Type == ViewMode.ViewFile).Files.Single();
            Assert.Equal("sums.csv", file.Name);
            Assert.Equal("a,b", System.Text.Encoding.UTF8.GetString(file.Body, 0, file.Size));
            Assert.StartsWith("From: alice", System.Text.Encoding.UTF8.GetString(data.Views.Single(v => v.Type == ViewMode.ViewHex).ByteValue));
        }

        [Fact]
        public void SavingWritesTheCheckedFolderAndItemIntoTheTargetAndSearchFindsByWords()
        {
            Open(Sample);
            m_client.GetItems(Node("Sent").Description);
            Assert.True(m_done.WaitOne(5000));
            string target = Path.Combine(m_dir, "saved");
            Recover rec = new Recover { Fname = target };
            rec.Items.Add(Node("Inbox").Description);
            rec.Items.Add(m_items.Single().Description);
            m_client.Recover(rec);
            Assert.True(m_done.WaitOne(10000));

            string[] saved = Directory.GetFiles(target, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(target.Length + 1).Replace('\\', '/')).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            Assert.Equal(new[] { "Inbox/0001 Report.txt", "Inbox/0002 Lunch.txt", "Inbox/Old/0001 CREATE TABLE t (id int);.sql",
                "Sent/0001 Re_ Report.txt", "scripts.txt" }, saved);
            Assert.Equal("Subject: Re: Report\nThanks for the totals.\n", File.ReadAllText(Path.Combine(target, "Sent", "0001 Re_ Report.txt")));

            List<string> found = new List<string>();
            m_client.OnStartSearch += searcher =>
            {
                FindQuery q = new FindQuery();
                q.FindFields.Add(new FindField { FieldName = "HaveWords", FindString = "totals" });
                searcher.DoSearch(q);
                ObjectInfo obj = null;
                while (searcher.GetNextSearchValue(ref obj))
                    found.Add(obj.Id.ToString());
                searcher.DoSearch(new FindQuery());
                Assert.False(searcher.GetNextSearchValue(ref obj));
                m_done.Set();
                return QueryState.Continue;
            };
            m_client.StartSearch();
            Assert.True(m_done.WaitOne(5000));
            Assert.Equal(2, found.Count);

            m_client.Cancel(true, true);
            Assert.True(m_done.WaitOne(5000));
            lock (m_events)
                Assert.Equal("cancel finish True True", m_events.Last());
            m_client.Close();
        }
    }
}
