/*
 * Places a CustomPane in a real form and checks, through the TabDescribedTask inside it, the
 * list's groups, the empty-list messages, the search filter and the favourites. Each test points
 * XDG_CONFIG_HOME at a fresh temporary folder, so the favourites file starts absent, and Dispose
 * deletes that folder. Tests that build a second or third pane in the same window check what was
 * saved to and read back from that file.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using BrightIdeasSoftware;
    using ObjectListViewDemo;
    using WordAddIn1;
    using Xunit;

    public class TaskPaneTests : IDisposable
    {
        // Mono takes the application-data folder, where the favourites are saved, from XDG_CONFIG_HOME.
        readonly string configHome = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        readonly Form window = new Form();

        public TaskPaneTests()
        {
            // Sets the variable for the whole process. It must happen before any pane reads or
            // writes the favourites file.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
        }

        public void Dispose()
        {
            window.Dispose();
            if (Directory.Exists(configHome))
            {
                Directory.Delete(configHome, true);
            }
        }

        TabDescribedTask ShowNewPane()
        {
            // Clear detaches the previous pane without disposing it, so the new pane reads the
            // favourites file afresh.
            window.Controls.Clear();
            window.Controls.Add(new CustomPane { Dock = DockStyle.Fill });
            window.Show();
            // Walks form, CustomPane, TabControl, TabPage to the TabDescribedTask. A change to
            // CustomPane's layout breaks this chain.
            return (TabDescribedTask)window.Controls[0].Controls[0].Controls[0].Controls[0];
        }

        static string[] Texts(IEnumerable<object> items) => items.Cast<ListViewItem>().Select(i => i.Text).ToArray();

        static Polozka Row(ObjectListView list, int index) => (Polozka)((OLVListItem)list.Items[index]).RowObject;

        static string[] Groups(ObjectListView list) => list.Groups.Cast<ListViewGroup>().Select(g => g.Header).ToArray();

        [Fact]
        public void ItemsShowInTheirGroupsAndAMessageWhenThereAreNone()
        {
            ObjectListView list = ShowNewPane().ListView;

            Assert.Equal(new[] { "Klient", "Dokument", "Úřad" }, Groups(list));
            Assert.Equal(new[] { "Jméno", "Adresa", "Datum narození" }, Texts(list.Groups[0].Items.Cast<object>()));
            Assert.Equal("Jan Novák", Row(list, 0).PreviewTextNoHtml);

            ((TabDescribedTask)list.Parent).AddObjects(new List<Polozka>());
            Assert.Empty(list.Items);
            Assert.Equal("Žádná položka", list.EmptyListMsg);
        }

        [Fact]
        public void SearchFiltersFromThreeCharacters()
        {
            TabDescribedTask tab = ShowNewPane();
            TextBox search = tab.Controls.OfType<TextBox>().Single();

            // The test expects a two-character search to leave all six rows. From three characters
            // on, the search should match ignoring case, so DAT finds both Datum rows.
            search.Text = "da";
            Assert.Equal(6, tab.ListView.Items.Count);
            search.Text = "DAT";
            Assert.Equal(new[] { "Datum narození", "Datum vydání" }, Texts(tab.ListView.Items.Cast<object>()));
            search.Text = "xyz";
            Assert.Empty(tab.ListView.Items);
            Assert.Equal("Žádná položka neodpovídá filtru", tab.ListView.EmptyListMsg);
        }

        [Fact]
        public void AFavouriteComesFirstIsRestoredAndCanBeTakenAway()
        {
            TabDescribedTask tab = ShowNewPane();
            // Marks the second format of row 4. That row then appears in a Favourites group placed
            // before the others.
            tab.MarkOblibene(Row(tab.ListView, 4).Formaty[1]);
            Assert.Equal(new[] { "Oblíbené", "Klient", "Dokument", "Úřad" }, Groups(tab.ListView));
            Assert.Equal(new[] { "Datum vydání" }, Texts(tab.ListView.Groups[0].Items.Cast<object>()));

            // The new pane has only the saved file to go on, so the Favourites group proves the
            // mark was written.
            tab = ShowNewPane();
            Assert.Equal("Oblíbené", Groups(tab.ListView)[0]);
            // The test expects the favourite to be row 0. Unmarking it must remove the group, and
            // the third pane checks the removal was saved too.
            tab.UnMarkOblibene(Row(tab.ListView, 0).Formaty[0]);
            Assert.Equal(new[] { "Klient", "Dokument", "Úřad" }, Groups(tab.ListView));
            Assert.Equal(new[] { "Klient", "Dokument", "Úřad" }, Groups(ShowNewPane().ListView));
        }

        [Fact]
        public void AClickOnARowOpensItsFormatsTickedWhereFavourite()
        {
            TabDescribedTask tab = ShowNewPane();
            Func<CheckBox[]> clickRow = () =>
            {
                // Last picks the later row with this title, since once a format is a favourite the
                // same item can show twice. OnMouseClick is protected, so it is invoked by
                // reflection to fake a click.
                tab.ListView.Items.Cast<ListViewItem>().Last(i => i.Text == "Datum narození").Selected = true;
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(tab.ListView, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                // Reads the private customToolTip field, so renaming that field breaks this test.
                var dropDown = (ToolStripDropDown)typeof(TabDescribedTask).GetField("customToolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
                Assert.True(dropDown.Visible);
                // The popup's hosted control holds one check box per format, in the row's format
                // order.
                return ((PopupControl)dropDown.Items[0]).Control.Controls.Cast<CheckBox>().ToArray();
            };

            CheckBox[] boxes = clickRow();
            Assert.Equal(new[] { "KlientNarozeni \\@ \"d. M. yyyy\"", "KlientNarozeni \\@ \"d. MMMM yyyy\"" }, boxes.Select(b => b.Text));
            Assert.False(boxes[1].Checked);
            // Ticking the box marks the favourite at once, which puts the Favourites group first.
            boxes[1].Checked = true;
            Assert.Equal("Oblíbené", Groups(tab.ListView)[0]);
            // Reopening the popup shows that only the ticked format is remembered.
            Assert.Equal(new[] { false, true }, clickRow().Select(b => b.Checked));
        }
    }
}
