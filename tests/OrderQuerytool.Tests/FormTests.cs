/*
 * Runs the order forms against datafile.ini in the test base directory. The forms keep their last
 * entries and the owner list in that file. The file is deleted before the main form is created and
 * again after each test, so no test sees state saved by another. Dispose closes every open form,
 * including ones a test left open. The add form restores its previous order only through a menu
 * item, while Add_ProductID restores its entries when it opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using INIFILE;
using Xunit;

namespace OrderQuerytool.Tests
{
    /// <summary>
    /// The jobs that run without the database.
    /// </summary>
    public class FormTests : IDisposable
    {
        private static readonly string dataFile = AppDomain.CurrentDomain.BaseDirectory + "datafile.ini";
        private readonly OrderQuerytool main;

        public FormTests()
        {
            // Deleting here, before the main form is built, keeps it from loading entries saved by
            // an earlier run.
            File.Delete(dataFile);
            main = new OrderQuerytool();
            main.Show();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            File.Delete(dataFile);
        }

        [Fact]
        public void PreviousOrderIsRestoredAfterClose()
        {
            add form = new add();
            form.Show();
            form.Customercodetext.Text = "C001";
            Dialogs.Find<TextBox>(form, "SONumbertext").Text = "SO-1";
            Dialogs.Find<ComboBox>(form, "Ownertext").Text = "张三";
            Dialogs.Find<RichTextBox>(form, "Othertext").Text = "备注";
            // Closing the form saves the entered order so the next form can restore it.
            form.Close();

            add next = new add();
            next.Show();
            Dialogs.Menu(next, "加载前数据ToolStripMenuItem1").PerformClick();

            Assert.Equal("C001", next.Customercodetext.Text);
            Assert.Equal("SO-1", Dialogs.Find<TextBox>(next, "SONumbertext").Text);
            Assert.Equal("张三", Dialogs.Find<ComboBox>(next, "Ownertext").Text);
            Assert.Equal("备注", Dialogs.Find<RichTextBox>(next, "Othertext").Text);
            // Engineer is never typed in this test, yet the restore is expected to fill it with
            // this value.
            Assert.Equal("工程师甲", Dialogs.Find<TextBox>(next, "Engineer").Text);
        }

        [Fact]
        public void BlankOrderDoesNotReplaceThePreviousOne()
        {
            // Seeds a saved order. Opening and closing an empty form must leave it unchanged.
            new IniFile(dataFile).WriteString("Orderinfo", "Customercode", "C001");
            add form = new add();
            form.Show();
            form.Close();

            Assert.Equal("C001", new IniFile(dataFile).ReadString("Orderinfo", "Customercode", ""));
        }

        [Fact]
        public void RemoveButtonCutsTheNameFromTheOwnerList()
        {
            // The last name contains the second as a prefix. This shows that removing a name cuts
            // only the whole name, not every entry that starts with it.
            File.WriteAllText(dataFile, "[Option]\nOwner=张三,李四,王五,李四四\n");
            add form = new add();
            form.Show();
            ComboBox owner = Dialogs.Find<ComboBox>(form, "Ownertext");
            Assert.Equal(new[] { "张三", "李四", "王五", "李四四" }, owner.Items.Cast<string>());

            owner.Text = "李四";
            // The click shows two message boxes. The first, captioned "name", shows the new list.
            // The second shows the removed name.
            var shown = Dialogs.Run(() => Dialogs.Find<Button>(form, "Remove_Name").PerformClick());

            Assert.Equal(new[] { "name: 张三,王五,李四四", "删除名字: 李四" }, shown);
            Assert.Equal("张三,王五,李四四", INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner"));
            // The combo box items are refreshed to match the saved list.
            Assert.Equal(new[] { "张三", "王五", "李四四" }, owner.Items.Cast<string>());

            // With the box empty there is no name to cut, and the list stays.
            owner.Text = "";
            Dialogs.Run(() => Dialogs.Find<Button>(form, "Remove_Name").PerformClick());
            Assert.Equal("张三,王五,李四四", INIFILE_Profile.LoadProfile("datafile.ini", "Option", "Owner"));
        }

        [Fact]
        public void PreviousProductEntryIsRestoredWhenTheFormOpens()
        {
            Add_ProductID form = new Add_ProductID();
            form.Show();
            // These entries are saved on close and read back when the next form is created, with
            // no menu click needed.
            form.Number.Text = "7";
            Dialogs.Find<TextBox>(form, "product_ID").Text = "A_Maker_Brand_CN_2023_11";
            Dialogs.Find<TextBox>(form, "product_type").Text = "WEE 2.0 FHD/HD";
            Dialogs.Find<TextBox>(form, "TV_Brand").Text = "Brand";
            Dialogs.Find<TextBox>(form, "year").Text = "2023";
            form.Close();

            Add_ProductID next = new Add_ProductID();
            next.Show();

            Assert.Equal("7", next.Number.Text);
            Assert.Equal("A_Maker_Brand_CN_2023_11", Dialogs.Find<TextBox>(next, "product_ID").Text);
            Assert.Equal("WEE 2.0 FHD/HD", Dialogs.Find<TextBox>(next, "product_type").Text);
            Assert.Equal("Brand", Dialogs.Find<TextBox>(next, "TV_Brand").Text);
            Assert.Equal("2023", Dialogs.Find<TextBox>(next, "year").Text);
        }

        [Fact]
        public void AboutOpensFromEveryFormAndClosesWithOk()
        {
            add order = new add();
            order.Show();
            Add_ProductID product = new Add_ProductID();
            product.Show();
            // The add and Add_ProductID forms use the same menu item name for their About entry,
            // and the main form uses a different one.
            foreach (var opener in new[] { Dialogs.Menu(main, "关于ToolStripMenuItem"), Dialogs.Menu(order, "关于ToolStripMenuItem2"), Dialogs.Menu(product, "关于ToolStripMenuItem2") })
            {
                opener.PerformClick();
                // Single requires exactly one About box to be open, which also proves the previous
                // iteration's OK button closed its box.
                Form about = Application.OpenForms.Cast<Form>().Single(f => f is 查询工具.AboutBox);
                Assert.Equal("关于 订单查询工具", about.Text);
                Assert.Equal("版本 1.0.0.0", Dialogs.Find<Label>(about, "labelVersion").Text);

                Dialogs.Find<Button>(about, "okButton").PerformClick();
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is 查询工具.AboutBox);
            }
        }
    }
}
