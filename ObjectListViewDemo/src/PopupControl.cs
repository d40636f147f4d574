namespace WordAddIn1
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ObjectListViewDemo;

    /// <summary>
    /// The popup of an item's formats: a row for each, whose check box marks it as a favourite.
    /// </summary>
    public class PopupControl : ToolStripControlHost
    {
        public PopupControl(TabDescribedTask tabDescribedTask, List<Format> formaty, ToolStripDropDown dropDown, bool sablonyMode, bool knihovnaTextuMode)
            : base(new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true })
        {
            // Keeps the list's font, so that the rows are sized in the font that they are shown in.
            Font = Control.Font;
            foreach (Format format in formaty)
            {
                var checkBox = new CheckBox { Text = format.MergeFieldCode, AutoSize = true, Checked = tabDescribedTask.oblibene.Contains(format.MergeFieldCode) };
                checkBox.CheckedChanged += (sender, e) =>
                {
                    if (checkBox.Checked)
                    {
                        tabDescribedTask.MarkOblibene(format);
                    }
                    else
                    {
                        tabDescribedTask.UnMarkOblibene(format);
                    }
                };
                Control.Controls.Add(checkBox);
            }
        }

        /// <summary>
        /// Releases the panel too, which this popup made: Mono's host leaves its control alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control.Dispose();
            }
            base.Dispose(disposing);
        }

        public Size GetPreferredSize()
        {
            return Control.GetPreferredSize(Size.Empty);
        }
    }
}
