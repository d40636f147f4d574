// Stand-in for the ObjectListView library (namespace BrightIdeasSoftware), which no registry here serves.
// Written from the task pane's calls only: a WinForms ListView that shows one row per model object,
// grouped by the primary column's group key, filtered by a model filter and owner-drawn through the
// column's renderer (text drawn with TextRenderer). Settings that only the designer sets are plain
// properties.
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum ColumnSelectBehaviour { Submenu }

        readonly Label emptyListLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.TopCenter };
        IEnumerable objects = new object[0];
        IModelFilter modelFilter;

        public ObjectListView()
        {
            OwnerDraw = true;
            Controls.Add(emptyListLabel);
        }

        public List<OLVColumn> AllColumns { get; } = new List<OLVColumn>();
        /// <summary>
        /// The overlay settings are kept but never drawn here, whereas ObjectListView paints
        /// OverlayText over the list.
        /// </summary>
        public TextOverlay OverlayText { get; } = new TextOverlay();
        public bool CellEditUseWholeCell { get; set; }
        public string CheckedAspectName { get; set; }
        public bool HeaderWordWrap { get; set; }
        public bool IncludeColumnHeadersInCopy { get; set; }
        public ColumnSelectBehaviour SelectColumnsOnRightClickBehaviour { get; set; }
        public bool ShowCommandMenuOnRightClick { get; set; }
        public bool ShowHeaderInAllViews { get; set; }
        public bool SortGroupItemsByPrimaryColumn { get; set; }
        public bool UseAlternatingBackColors { get; set; }
        public bool UseCellFormatEvents { get; set; }
        public bool UseFilterIndicator { get; set; }
        /// <summary>
        /// Stored but ignored: ModelFilter always filters in this stub, whereas ObjectListView
        /// applies it only when UseFiltering is true.
        /// </summary>
        public bool UseFiltering { get; set; }
        public bool UseHotItem { get; set; }
        /// <summary>
        /// Stored but never used to size rows, unlike ObjectListView, where it sets the row height.
        /// </summary>
        public int RowHeight { get; set; } = -1;

        public int RowHeightEffective => Items.Count > 0 ? Items[0].Bounds.Height : Math.Max(Font.Height, SmallImageList?.ImageSize.Height ?? 0);

        public string EmptyListMsg
        {
            get { return emptyListLabel.Text; }
            set { emptyListLabel.Text = value; }
        }

        public IModelFilter ModelFilter
        {
            get { return modelFilter; }
            set { modelFilter = value; BuildList(); }
        }

        public OLVListItem SelectedItem => SelectedItems.Count > 0 ? (OLVListItem)SelectedItems[0] : null;

        public void SetObjects(IEnumerable modelObjects)
        {
            objects = modelObjects;
            BuildList();
        }

        void BuildList()
        {
            var column = (OLVColumn)Columns[0];
            BeginUpdate();
            Items.Clear();
            Groups.Clear();
            foreach (object model in objects.Cast<object>().Where(o => modelFilter == null || modelFilter.Filter(o)))
            {
                var item = new OLVListItem(model, Convert.ToString(column.GetValue(model)));
                if (column.Groupable && column.GroupKeyGetter != null)
                {
                    string key = Convert.ToString(column.GroupKeyGetter(model));
                    item.Group = Groups.Cast<ListViewGroup>().FirstOrDefault(g => g.Header == key) ?? Groups[Groups.Add(new ListViewGroup(key, key))];
                }
                Items.Add(item);
            }
            EndUpdate();
            emptyListLabel.Visible = Items.Count == 0;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            var column = (OLVColumn)e.Header;
            if (column.Renderer == null)
            {
                e.DrawDefault = true;
            }
            else
            {
                column.Renderer.Render(e, ((OLVListItem)e.Item).RowObject);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (OLVColumn column in Columns.OfType<OLVColumn>().Where(c => c.FillsFreeSpace))
            {
                int others = Columns.Cast<ColumnHeader>().Where(c => c != column).Sum(c => c.Width);
                column.Width = Math.Max(column.MinimumWidth, ClientSize.Width - others);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Reads a single public property by name. A dotted path, a field or a method name fails
        /// here with a NullReferenceException, though ObjectListView's aspect lookup handles all
        /// three.
        /// </summary>
        internal static object GetAspect(object model, string aspectName)
        {
            return model.GetType().GetProperty(aspectName).GetValue(model, null);
        }
    }

    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject, string text) : base(text)
        {
            RowObject = rowObject;
        }

        public object RowObject { get; }
    }

    public delegate object GroupKeyGetterDelegate(object rowObject);

    public class OLVColumn : ColumnHeader
    {
        public string AspectName { get; set; }
        public DescribedTaskRenderer Renderer { get; set; }
        public bool Groupable { get; set; }
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }
        public Rectangle CellPadding { get; set; }
        public bool FillsFreeSpace { get; set; }
        public int MinimumWidth { get; set; }
        public bool IsEditable { get; set; }
        public string ToolTipText { get; set; }
        public bool WordWrap { get; set; }

        public object GetValue(object model)
        {
            return ObjectListView.GetAspect(model, AspectName);
        }
    }

    public class TextOverlay
    {
        public ContentAlignment Alignment { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public int Rotation { get; set; }
        public string Text { get; set; }
    }

    // Draws a cell as its title (the aspect, which the row's text already holds) over a line of description read from the row object.
    public class DescribedTaskRenderer
    {
        public string DescriptionAspectName { get; set; }
        public Font TitleFont { get; set; }
        public Font DescriptionFont { get; set; }
        public bool CanWrap { get; set; }
        public Rectangle CellPadding { get; set; }
        public int ImageTextSpace { get; set; }
        public int TitleDescriptionSpace { get; set; }
        public bool UseGdiTextRendering { get; set; }

        /// <summary>
        /// Draws no image and always uses TextRenderer, so ImageTextSpace and UseGdiTextRendering
        /// have no effect here, unlike the library's renderer.
        /// </summary>
        public void Render(DrawListViewSubItemEventArgs e, object rowObject)
        {
            bool selected = e.Item.Selected;
            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
            }
            else
            {
                e.DrawBackground();
            }
            Color color = selected ? SystemColors.HighlightText : e.Item.ForeColor;
            var bounds = Rectangle.FromLTRB(e.Bounds.Left + CellPadding.X, e.Bounds.Top + CellPadding.Y,
                e.Bounds.Right - CellPadding.Width, e.Bounds.Bottom - CellPadding.Height);
            int titleHeight = DrawText(e.Graphics, e.SubItem.Text, TitleFont, bounds, color);
            bounds = Rectangle.FromLTRB(bounds.Left, bounds.Top + titleHeight + TitleDescriptionSpace, bounds.Right, bounds.Bottom);
            DrawText(e.Graphics, Convert.ToString(ObjectListView.GetAspect(rowObject, DescriptionAspectName)), DescriptionFont, bounds, color);
        }

        int DrawText(Graphics g, string text, Font font, Rectangle bounds, Color color)
        {
            var flags = TextFormatFlags.NoPrefix | (CanWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, text, font, bounds, color, flags);
            return TextRenderer.MeasureText(g, text, font, bounds.Size, flags).Height;
        }
    }

    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    // Matches an object when one of the list's column aspects contains the text, ignoring case.
    public class TextMatchFilter : IModelFilter
    {
        readonly ObjectListView listView;
        readonly string text;

        public TextMatchFilter(ObjectListView listView, string text)
        {
            this.listView = listView;
            this.text = text;
        }

        public bool Filter(object modelObject)
        {
            return listView.Columns.OfType<OLVColumn>().Any(c =>
                Convert.ToString(c.GetValue(modelObject)).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }
    }

    // Matches an object when all of its filters match it.
    public class CompositeAllFilter : IModelFilter
    {
        readonly List<IModelFilter> filters;

        public CompositeAllFilter(List<IModelFilter> filters)
        {
            this.filters = filters;
        }

        public bool Filter(object modelObject)
        {
            return filters.All(f => f.Filter(modelObject));
        }
    }
}
