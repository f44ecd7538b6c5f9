using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace hospital.Tests
{
    /// <summary>MainForm's own jobs: the tree by user kind, opening a view, backup, compaction, exit.</summary>
    public class MainFormTests
    {
        readonly string db = AppDomain.CurrentDomain.BaseDirectory + "hospital.mdb";

        public MainFormTests()
        {
            Ui.FreshDb();
        }

        [Fact]
        public void OrdinaryUserSeesTheTreeWithoutAdminNodes()
        {
            MainForm.USERKIND = "普通用户";
            MainForm main = Ui.Open(new MainForm());
            TreeView tree = Ui.Get<TreeView>(main, "treeView1");
            Assert.Equal(new[] { "密码修改", "打印设置" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "数据备份", "数据压缩与修复" }, tree.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text));
            main.Close();
        }

        [Fact]
        public void TreeNodeOpensItsViewWithTheInvoiceKind()
        {
            MainForm main = Ui.Open(new MainForm());
            TreeNode node = Ui.Get<TreeView>(main, "treeView1").Nodes[1].Nodes[0].Nodes[1];
            Action click = () => main.GetType().GetMethod("treeView1_NodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(main, new object[] { null, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
            click();
            Assert.Equal("1", FaPiaoIn.FAPIAOKIND);
            Control view = Ui.Get<SplitContainer>(main, "splitContainer1").Panel2.Controls.Cast<Control>().Single();
            Assert.IsType<FaPiaoIn>(view);
            // The next view replaces it, and the replaced one gives back its window handles.
            click();
            Assert.True(view.IsDisposed);
            main.Close();
        }

        [Fact]
        public void BackupCopiesTheDatabase()
        {
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            MainForm main = Ui.Open(new MainForm());
            var texts = Ui.Answer(DialogResult.OK, () => Ui.SaveAs(copy, () => Ui.Call(main, "Menu_DataBak_Click")));
            Assert.Empty(texts);
            Assert.Equal(File.ReadAllBytes(db), File.ReadAllBytes(copy));
            File.Delete(copy);
            main.Close();
        }

        [Fact]
        public void CompactionWithoutJetShowsItsMessageAndKeepsTheDatabase()
        {
            byte[] before = File.ReadAllBytes(db);
            MainForm main = Ui.Open(new MainForm());
            var texts = Ui.Answer(DialogResult.Yes, () => Ui.Call(main, "Menu_DataRar_Click"));
            Assert.StartsWith("检查数据库是否已被其他程序打开", texts.Last());
            Assert.Equal(before, File.ReadAllBytes(db));
            main.Close();
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            MainForm main = Ui.Open(new MainForm());
            Ui.Call(main, "toolStripButton11_Click");
            Assert.True(main.IsDisposed);
        }
    }
}
