/*
 * Builds the add-in's task pane as one tab holding a TabDescribedTask list. The list's items are
 * deserialized from an XML file beside the assembly. The favourites are restored from a text file
 * in the user's application-data folder before the items are added. Marking or unmarking a
 * favourite rewrites that file from whatever the list's oblibene collection holds at that moment.
 */
namespace WordAddIn1
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using ObjectListViewDemo;

    /// <summary>
    /// The add-in's task pane: a tab control whose tab holds the merge-field list. The items come from
    /// Polozky.xml beside the add-in; the favourite codes are kept in the user's application data.
    /// </summary>
    public class CustomPane : UserControl
    {
        readonly TabDescribedTask tabDescribedTask = new TabDescribedTask { Dock = DockStyle.Fill };

        public CustomPane()
        {
            var tabPage = new TabPage("Slučovací pole");
            tabPage.Controls.Add(tabDescribedTask);
            var tabControl = new TabControl { Dock = DockStyle.Fill };
            tabControl.TabPages.Add(tabPage);
            Controls.Add(tabControl);

            List<Polozka> polozky;
            // If the XML file is missing or malformed, the constructor throws and no pane is
            // built.
            using (var stream = File.OpenRead(Path.Combine(Path.GetDirectoryName(typeof(CustomPane).Assembly.Location), "Polozky.xml")))
            {
                polozky = (List<Polozka>)new XmlSerializer(typeof(List<Polozka>)).Deserialize(stream);
            }
            // Before the first save no favourites file exists, and null is passed instead of an
            // empty list.
            tabDescribedTask.SetOblibene(File.Exists(OblibeneFile) ? File.ReadAllLines(OblibeneFile) : null);
            tabDescribedTask.AddObjects(polozky);
        }

        static string OblibeneFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WordAddIn1", "oblibene.txt");

        /// <summary>
        /// Saves the list's current favourites. The list must already reflect the change by the
        /// time this is called.
        /// </summary>
        public void MarkOblibene(Format format)
        {
            SaveOblibene();
        }

        public void UnMarkOblibene(Format format)
        {
            SaveOblibene();
        }

        void SaveOblibene()
        {
            // Creates the WordAddIn1 folder on the first save and does nothing if it exists.
            // WriteAllLines then replaces the whole file.
            Directory.CreateDirectory(Path.GetDirectoryName(OblibeneFile));
            File.WriteAllLines(OblibeneFile, tabDescribedTask.oblibene);
        }
    }
}
