namespace ObjectListViewDemo
{
    partial class TabDescribedTask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabDescribedTask));
            this.olvTasks = new BrightIdeasSoftware.ObjectListView();
            this.olvColumnTask = new BrightIdeasSoftware.OLVColumn();
            this.textBoxFilter = new System.Windows.Forms.TextBox();
            this.imageListTasks = new System.Windows.Forms.ImageList(this.components);
            this.labelInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // olvTasks
            // 
            this.olvTasks.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.olvTasks.AllColumns.Add(this.olvColumnTask);
            this.olvTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.olvTasks.CellEditUseWholeCell = false;
            this.olvTasks.CheckedAspectName = "";
            this.olvTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnTask});
            this.olvTasks.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvTasks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvTasks.HeaderWordWrap = true;
            this.olvTasks.HideSelection = false;
            this.olvTasks.IncludeColumnHeadersInCopy = true;
            this.olvTasks.Location = new System.Drawing.Point(3, 83);
            this.olvTasks.Name = "olvTasks";
            this.olvTasks.OverlayText.Alignment = System.Drawing.ContentAlignment.BottomLeft;
            this.olvTasks.OverlayText.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.olvTasks.OverlayText.BorderWidth = 2F;
            this.olvTasks.OverlayText.Rotation = -20;
            this.olvTasks.OverlayText.Text = "";
            this.olvTasks.SelectColumnsOnRightClickBehaviour = BrightIdeasSoftware.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvTasks.ShowCommandMenuOnRightClick = true;
            this.olvTasks.ShowHeaderInAllViews = false;
            this.olvTasks.ShowItemToolTips = true;
            this.olvTasks.Size = new System.Drawing.Size(295, 429);
            this.olvTasks.SortGroupItemsByPrimaryColumn = false;
            this.olvTasks.TabIndex = 36;
            this.olvTasks.UseAlternatingBackColors = true;
            this.olvTasks.UseCellFormatEvents = true;
            this.olvTasks.UseCompatibleStateImageBehavior = false;
            this.olvTasks.UseFilterIndicator = true;
            this.olvTasks.UseFiltering = true;
            this.olvTasks.UseHotItem = true;
            this.olvTasks.View = System.Windows.Forms.View.Details;
            this.olvTasks.Click += new System.EventHandler(this.olvTasks_Click);
            this.olvTasks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.olvTasks_MouseClick);
            // 
            // olvColumnTask
            // 
            this.olvColumnTask.AspectName = "TaskName";
            this.olvColumnTask.FillsFreeSpace = true;
            this.olvColumnTask.IsEditable = false;
            this.olvColumnTask.MinimumWidth = 200;
            this.olvColumnTask.Text = "Task";
            this.olvColumnTask.ToolTipText = "";
            this.olvColumnTask.Width = 300;
            this.olvColumnTask.WordWrap = true;
            // 
            // textBoxFilter
            // 
            this.textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilter.Location = new System.Drawing.Point(3, 57);
            this.textBoxFilter.Name = "textBoxFilter";
            this.textBoxFilter.Size = new System.Drawing.Size(295, 20);
            this.textBoxFilter.TabIndex = 41;
            this.textBoxFilter.TextChanged += new System.EventHandler(this.textBoxFilter_TextChanged);
            this.textBoxFilter.GotFocus += new System.EventHandler(this.textBoxFilter_GotFocus);
            this.textBoxFilter.Leave += new System.EventHandler(this.textBoxFilter_Leave);
            this.textBoxFilter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxFilter_MouseUp);
            // 
            // imageListTasks
            // 
            this.imageListTasks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTasks.ImageStream")));
            this.imageListTasks.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListTasks.Images.SetKeyName(0, "download");
            this.imageListTasks.Images.SetKeyName(1, "backandforth");
            this.imageListTasks.Images.SetKeyName(2, "faq");
            this.imageListTasks.Images.SetKeyName(3, "windows");
            this.imageListTasks.Images.SetKeyName(4, "filter");
            this.imageListTasks.Images.SetKeyName(5, "printer");
            this.imageListTasks.Images.SetKeyName(6, "electronics");
            this.imageListTasks.Images.SetKeyName(7, "film");
            this.imageListTasks.Images.SetKeyName(8, "pinn.png");
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelInfo.BackColor = System.Drawing.SystemColors.Info;
            this.labelInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelInfo.Location = new System.Drawing.Point(3, 6);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Padding = new System.Windows.Forms.Padding(2);
            this.labelInfo.Size = new System.Drawing.Size(295, 46);
            this.labelInfo.TabIndex = 42;
            this.labelInfo.Text = "Knihovna textů slouží pro vkládání často se opakujících textů.\r\nPoložky lze měnit pomocí kontextového menu.";
            // 
            // TabDescribedTask
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.textBoxFilter);
            this.Controls.Add(this.olvTasks);
            this.Name = "TabDescribedTask";
            this.Size = new System.Drawing.Size(301, 515);
            this.SizeChanged += new System.EventHandler(this.TabDescribedTask_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.olvTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BrightIdeasSoftware.ObjectListView olvTasks;
        private BrightIdeasSoftware.OLVColumn olvColumnTask;
        private System.Windows.Forms.TextBox textBoxFilter;
        private System.Windows.Forms.ImageList imageListTasks;
        public System.Windows.Forms.Label labelInfo;
    }
}
