/*
 * A user control that lists Polozka items in an ObjectListView, grouped by their NazevSkupiny and
 * drawn as a title with a description line. It keeps two model lists and shows one of them,
 * switching on whether the filter box holds more than two characters. The non-search list also
 * gets an "Oblíbené" group, rebuilt from the set of favourite merge field codes whenever items or
 * favourites change. Clicking a row shows a PopupControl listing that row's formats in a reused
 * drop-down.
 */
namespace ObjectListViewDemo
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using BrightIdeasSoftware;
    using WordAddIn1;

    public partial class TabDescribedTask : UserControl
    {
        /// <summary>
        /// Items shown while a search is active; filled from the second argument of AddObjects and
        /// never given favourites.
        /// </summary>
        List<Polozka> modelSearchMode = new List<Polozka>();

        /// <summary>
        /// Items shown without a search; RefreshOblibene adds and removes the "Oblíbené" entries in
        /// this list.
        /// </summary>
        List<Polozka> modelNonSearchMode = new List<Polozka>();

        public bool SablonyMode { get; set; }

        public bool KnihovnaTextuMode { get; set; }

        /// <summary>
        /// Merge field codes marked as favourite; being a set, adding a code twice keeps one entry.
        /// </summary>
        public SortedSet<string> oblibene = new SortedSet<string>();

        public TabDescribedTask()
        {
            this.InitializeComponent();
            Paint += TabDescribedTask_Paint;

            this.ListView = this.olvTasks;

            // Reading Handle creates the native text box window if it does not exist yet, so the
            // message reaches a real window.
            SendMessage(this.textBoxFilter.Handle, 0x1501, 1, "Vyhledat");

            this.InitializeTab();
        }

        /// <summary>
        /// A single drop-down reused for every row click, so at most one popup is open at a time.
        /// </summary>
        private ToolStripDropDown customToolTip = new ToolStripDropDown();

        private void TabDescribedTask_Paint(object sender, PaintEventArgs e)
        {
            // The first paint stores the unscaled row height in Tag; scaling from that stored
            // value keeps repeated paints from compounding, e.g. 20 * 1.5 gives 30 on every paint
            // rather than 30, then 45.
            if (olvTasks.Tag == null)
            {
                olvTasks.Tag = olvTasks.RowHeightEffective;
            }
            olvTasks.RowHeight = (int) ((int)olvTasks.Tag *ThisAddIn.GetScalingFactor());


        }

        /// <summary>
        /// Uses one list for both modes, so searching filters the same items, minus the favourites
        /// group.
        /// </summary>
        public void AddObjects(List<Polozka> modelObjects)
        {
            AddObjects(modelObjects, modelObjects);
        }

        internal void SetOblibene(string[] kodyMergeFieldu)
        {
            if (kodyMergeFieldu != null)
            {
                foreach (string kod in kodyMergeFieldu)
                {
                    oblibene.Add(kod);
                }

            }
        }


        /// <summary>
        /// Both lists are cleared and refilled with copies of the elements, so later changes to the
        /// caller's lists are not seen; a null search list leaves search mode empty.
        /// </summary>
        public void AddObjects(List<Polozka> modelObjects, List<Polozka> modelObjectsSearch)
        {
           
            modelNonSearchMode.Clear();
            modelNonSearchMode.AddRange(modelObjects);

            modelSearchMode.Clear();
            if (modelObjectsSearch != null) modelSearchMode.AddRange(modelObjectsSearch);

           

            RefreshOblibene();

            // Chosen from the item count after RefreshOblibene has reloaded the list.
            this.olvTasks.EmptyListMsg = this.olvTasks.Items.Count == 0 ? "Žádná položka" : "Žádná položka neodpovídá filtru";


            
        }

        private void RefreshOblibene()
        {
            //Pokud byly již nějaké oblíbené přidány, odeber je
            modelNonSearchMode.RemoveAll(pol => object.Equals(pol.NazevSkupiny, "Oblíbené"));

            //Do  modelu dej oblíbené
            foreach (Polozka pol in new List<Polozka>(modelNonSearchMode))
            {
                // Both loops run over copies because GetOrCreatePolozka inserts into
                // modelNonSearchMode during the outer loop. Example: with favourite "A" and item X
                // holding formats A and B, an "Oblíbené" item named X is created holding only A.
                foreach (Format format in new List<Format>(pol.Formaty))
                {
                    if (this.oblibene.Contains(format.MergeFieldCode))
                    {
                        // Items with the same Nazev from different groups share one favourite
                        // entry, since the lookup matches on group and name only.
                        Polozka polozka = GetOrCreatePolozka("Oblíbené", pol.Nazev,pol.PreviewText);
                        polozka.Formaty.Add(format);
                    }
                }
            }
            UpdateModel();

        }

        /// <summary>
        /// Returns the first item matching both group and name; a new item goes to index 0, so
        /// favourites come before the other items in the list.
        /// </summary>
        private Polozka GetOrCreatePolozka(string nazevSkupiny, string nazev, string previewText)
        {
            foreach (Polozka pol in modelNonSearchMode)
            {
                if (object.Equals(nazevSkupiny, pol.NazevSkupiny) && object.Equals(nazev, pol.Nazev))
                {
                    return pol;
                }
            }

            Polozka polozka = new Polozka(nazevSkupiny, nazev);
            polozka.PreviewText = previewText;
            modelNonSearchMode.Insert(0,polozka);


            return polozka;
        }

        public void MarkOblibene(Format format)
        {
            oblibene.Add(format.MergeFieldCode);
            RefreshOblibene();

            // Assumes this control sits exactly three levels below a CustomPane; any other nesting
            // makes the cast throw InvalidCastException.
            var customPane = (CustomPane) Parent.Parent.Parent;
            customPane.MarkOblibene(format);
        }

        public void UnMarkOblibene(Format format)
        {
            oblibene.Remove(format.MergeFieldCode);
            RefreshOblibene();

            var customPane = (CustomPane)Parent.Parent.Parent;
            customPane.UnMarkOblibene(format);
        }

        protected void InitializeTab()
        {
           

            // Overrides the designer's column setup, including switching the aspect from
            // "TaskName" to "Nazev".
            this.SetupDescribedTaskColumn();
            this.olvTasks.SmallImageList = this.imageListTasks;
            this.olvTasks.EmptyListMsg = "Načítám data ...";
            // These replace the designer values, turning off alternating colours and hot tracking.
            this.olvTasks.UseAlternatingBackColors = false;
            this.olvTasks.UseHotItem = false;
            this.olvTasks.FullRowSelect = true;
        }

        private void SetupDescribedTaskColumn()
        {
            this.olvColumnTask.Renderer = this.CreateDescribedTaskRenderer();
            this.olvColumnTask.Groupable = true;
            this.olvColumnTask.GroupKeyGetter += this.GroupFromObject;
            this.olvColumnTask.AspectName = "Nazev";
            this.olvColumnTask.CellPadding = new Rectangle(4, 2, 4, 2);
        }

        /// <summary>
        /// Rows are grouped by their NazevSkupiny, so favourites form their own "Oblíbené" group.
        /// </summary>
        private object GroupFromObject(object rowObject)
        {
            return ((Polozka)rowObject).NazevSkupiny;
        }

        private DescribedTaskRenderer CreateDescribedTaskRenderer()
        {
            var renderer = new DescribedTaskRenderer();
            renderer.DescriptionAspectName = "PreviewTextNoHtml";
            renderer.TitleFont = new Font("Tahoma", 9f, FontStyle.Bold);
            renderer.DescriptionFont = new Font("Tahoma", 9f);
            renderer.CanWrap = false;
            renderer.CellPadding = new Rectangle(1, 1, 1, 1);
            renderer.ImageTextSpace = 0;
            renderer.TitleDescriptionSpace = 0;

            renderer.UseGdiTextRendering = true;
            return renderer;
        }

        private void RebuildFilters()
        {
            var filters = new List<IModelFilter>();
            // Outside search mode the filter list stays empty and the filter is cleared by setting
            // null.
            if (IsSearchMode()) filters.Add(new TextMatchFilter(olvTasks,textBoxFilter.Text));
            

            this.olvTasks.ModelFilter = filters.Count == 0 ? null : new CompositeAllFilter(filters);
        }

        private void textBoxFilter_TextChanged(object sender, System.EventArgs e)
        {
           // The model list is swapped before the filter is rebuilt, so the text filter applies to
           // the search list.
           UpdateModel();
            RebuildFilters();
        }

        private void UpdateModel()
        {
            if (IsSearchMode())
            {
                this.ListView.SetObjects(this.modelSearchMode);
            }
            else
            {
                this.ListView.SetObjects(this.modelNonSearchMode);
            }
        }
       

        private bool IsSearchMode()
        {
            // True only from three characters on: "ab" stays in normal mode, "abc" switches to
            // search mode.
            return !string.IsNullOrEmpty(textBoxFilter.Text) && textBoxFilter.Text.Length > 2;
        }



        /// <summary>
        /// Set to olvTasks in the constructor; UpdateModel and the click handler work through it.
        /// </summary>
        public ObjectListView ListView { get; set; }


        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam,
           [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        private void olvTasks_Click(object sender, System.EventArgs e)
        {

        }

        private void olvTasks_MouseClick(object sender, MouseEventArgs e)
        {
            var item = this.ListView.SelectedItem;
            if (item != null)
            {
                var p = new Point(item.Bounds.Left, item.Bounds.Bottom);
                var pol = (Polozka) item.RowObject;
                PopupControl popupControl = new PopupControl(this, pol.Formaty,this.customToolTip, SablonyMode, KnihovnaTextuMode);

                // One drop-down is reused, so clearing it leaves only the popup for the latest
                // click. The popup that it held is released.
                var previous = new ToolStripItem[customToolTip.Items.Count];
                customToolTip.Items.CopyTo(previous, 0);
                customToolTip.Items.Clear();
                foreach (ToolStripItem old in previous) old.Dispose();
                customToolTip.Items.Add(popupControl);
        
               
                // Puts the popup's right edge at the row's left edge and 50 pixels below the row's
                // bottom.
                p.Offset(-popupControl.GetPreferredSize().Width, 50);

                customToolTip.Show(this, p);
            }
        }

        /// <summary>
        /// Set once the text has been selected on entry, so later clicks inside the box can place
        /// the caret normally.
        /// </summary>
        bool alreadyFocused;

        private void textBoxFilter_Leave(object sender, System.EventArgs e)
        {
            alreadyFocused = false;
        }

        private void textBoxFilter_GotFocus(object sender, System.EventArgs e)
        {
            // Only keyboard focus selects everything here; a mouse entry is handled in MouseUp,
            // after the click has set the caret.
            if (Control.MouseButtons == MouseButtons.None)
            {
                this.textBoxFilter.SelectAll();
                alreadyFocused = true;
            }
        }

        private void textBoxFilter_MouseUp(object sender, MouseEventArgs e)
        {
            // Selects all on the first mouse-up after entry unless the user dragged a selection;
            // leaving the box resets the flag.
            if (!alreadyFocused && this.textBoxFilter.SelectionLength == 0)
            {
                alreadyFocused = true;
                this.textBoxFilter.SelectAll();
            }
        }

        private void TabDescribedTask_SizeChanged(object sender, System.EventArgs e)
        {
            // Each control spans the width minus the horizontal margins; with margins of 3 a
            // 301-wide control gives 295. The list's height runs from its top down to the bottom
            // margin.
            this.textBoxFilter.Width = Width - Margin.Right - Margin.Left;
            this.labelInfo.Width = Width - Margin.Right - Margin.Left;
            this.olvTasks.Width = Width - Margin.Right - Margin.Left;
            this.olvTasks.Height = Height - Margin.Bottom - olvTasks.Top;
        }
    }
}
