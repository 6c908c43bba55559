using System;

namespace MainProject
{
    partial class MainForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ToolStripProgressBar toolStripStatusPBar;
        private System.Windows.Forms.ToolStripButton removeAfterToolStripButton;
        private System.Windows.Forms.ToolStripButton removeBeforeToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem invertSelectionToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem selectNoneToolStripMenu;
        private System.Windows.Forms.ToolStripDropDownButton selectionToolStripDropDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripDropDownButton formatToolStripDropDownButton;
        private System.Windows.Forms.ToolStripButton delCopyToolStripButton;
        private System.Windows.Forms.ToolStripButton addCopyToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem copiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatToolStripMenuItem;
        private System.Windows.Forms.Timer tmrGeneral;
        private System.Windows.Forms.ToolStripButton langEnToolStripButton;
        private System.Windows.Forms.ToolStripButton langItToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton settingsToolStripButton;
        private System.Windows.Forms.ToolStripButton sepiaToolStripButton;
        private System.Windows.Forms.ToolStripButton blackWhitetoolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton rotateCWToolStripButton;
        private System.Windows.Forms.ToolStripButton rotateCCWToolStripButton;
        private System.Windows.Forms.ToolStripButton sendToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton removeToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton thumbnailsToolStripButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.Timer timerStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripButton galleryToolStripButton;
        private System.Windows.Forms.ToolStripButton removeAllToolStripButton;
        private System.Windows.Forms.ToolStripButton clearCacheToolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton thumbnailSizeToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem x48ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x96ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x120ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x150ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x200ToolStripMenuItem;
        private Manina.Windows.Forms.ImageListView lvImages;

        private struct RendererItem
        {
            public Type Type;
            public override string ToString()
            {
                return Type.Name;
            }

            public RendererItem(Type type)
            {
                this.Type = type;
            }
        }

        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed 
        /// resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lvImages = new Manina.Windows.Forms.ImageListView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeBeforeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeAfterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.thumbnailsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.galleryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.thumbnailSizeToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.x48ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x96ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x120ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x150ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x200ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearCacheToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.selectionToolStripDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.selectNoneToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.invertSelectionToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.addCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.delCopyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.formatToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateCCWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.rotateCWToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.blackWhitetoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sepiaToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.langEnToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.langItToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.settingsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.formatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrGeneral = new System.Windows.Forms.Timer(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.lvImages);
            this.toolStripContainer1.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1255, 530);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.LeftToolStripPanelVisible = false;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.RightToolStripPanelVisible = false;
            this.toolStripContainer1.Size = new System.Drawing.Size(1255, 620);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripStatusPBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1255, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatusLabel.Text = "Ready";
            // 
            // toolStripStatusPBar
            // 
            this.toolStripStatusPBar.Name = "toolStripStatusPBar";
            this.toolStripStatusPBar.Size = new System.Drawing.Size(500, 16);
            this.toolStripStatusPBar.Visible = false;
            // 
            // lvImages
            // 
            this.lvImages.DefaultImage = ((System.Drawing.Image)(resources.GetObject("lvImages.DefaultImage")));
            this.lvImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvImages.ErrorImage = ((System.Drawing.Image)(resources.GetObject("lvImages.ErrorImage")));
            this.lvImages.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lvImages.Location = new System.Drawing.Point(0, 0);
            this.lvImages.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lvImages.Name = "lvImages";
            this.lvImages.Size = new System.Drawing.Size(1255, 530);
            this.lvImages.TabIndex = 0;
            this.lvImages.Text = "";
            this.lvImages.SelectionChanged += new System.EventHandler(this.imageListView1_SelectionChanged);
            this.lvImages.ThumbnailCached += new Manina.Windows.Forms.ThumbnailCachedEventHandler(this.imageListView1_ThumbnailCached);
            this.lvImages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ImageListView1MouseDown);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.removeToolStripButton,
            this.removeBeforeToolStripButton,
            this.removeAfterToolStripButton,
            this.removeAllToolStripButton,
            this.toolStripSeparator1,
            this.thumbnailsToolStripButton,
            this.galleryToolStripButton,
            this.toolStripSeparator2,
            this.thumbnailSizeToolStripDropDownButton,
            this.clearCacheToolStripButton,
            this.toolStripSeparator6,
            this.sendToolStripButton,
            this.toolStripSeparator5,
            this.selectionToolStripDropDown,
            this.addCopyToolStripButton,
            this.delCopyToolStripButton,
            this.formatToolStripDropDownButton,
            this.toolStripSeparator4,
            this.rotateCCWToolStripButton,
            this.rotateCWToolStripButton,
            this.toolStripSeparator8,
            this.blackWhitetoolStripButton,
            this.sepiaToolStripButton,
            this.toolStripSeparator3,
            this.langEnToolStripButton,
            this.langItToolStripButton,
            this.settingsToolStripButton});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(3, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1252, 68);
            this.toolStrip.TabIndex = 0;
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addToolStripButton.Image")));
            this.addToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addToolStripButton.Name = "addToolStripButton";
            this.addToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.addToolStripButton.Text = "Add...";
            this.addToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // removeToolStripButton
            // 
            this.removeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeToolStripButton.Image")));
            this.removeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeToolStripButton.Name = "removeToolStripButton";
            this.removeToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.removeToolStripButton.Text = "Remove";
            this.removeToolStripButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.removeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.removeToolStripButton.Click += new System.EventHandler(this.removeToolStripButton_Click);
            // 
            // removeBeforeToolStripButton
            // 
            this.removeBeforeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeBeforeToolStripButton.Image")));
            this.removeBeforeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeBeforeToolStripButton.Name = "removeBeforeToolStripButton";
            this.removeBeforeToolStripButton.Size = new System.Drawing.Size(85, 65);
            this.removeBeforeToolStripButton.Text = "Remove before";
            this.removeBeforeToolStripButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.removeBeforeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.removeBeforeToolStripButton.Click += new System.EventHandler(this.RemoveBeforeToolStripButtonClick);
            // 
            // removeAfterToolStripButton
            // 
            this.removeAfterToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeAfterToolStripButton.Image")));
            this.removeAfterToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeAfterToolStripButton.Name = "removeAfterToolStripButton";
            this.removeAfterToolStripButton.Size = new System.Drawing.Size(77, 65);
            this.removeAfterToolStripButton.Text = "Remove after";
            this.removeAfterToolStripButton.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.removeAfterToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.removeAfterToolStripButton.Click += new System.EventHandler(this.RemoveAfterToolStripButtonClick);
            // 
            // removeAllToolStripButton
            // 
            this.removeAllToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeAllToolStripButton.Image")));
            this.removeAllToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeAllToolStripButton.Name = "removeAllToolStripButton";
            this.removeAllToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.removeAllToolStripButton.Text = "Clear";
            this.removeAllToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.removeAllToolStripButton.Click += new System.EventHandler(this.removeAllToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 68);
            // 
            // thumbnailsToolStripButton
            // 
            this.thumbnailsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.thumbnailsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("thumbnailsToolStripButton.Image")));
            this.thumbnailsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.thumbnailsToolStripButton.Name = "thumbnailsToolStripButton";
            this.thumbnailsToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.thumbnailsToolStripButton.Text = "Thumbnails";
            this.thumbnailsToolStripButton.Visible = false;
            this.thumbnailsToolStripButton.Click += new System.EventHandler(this.thumbnailsToolStripButton_Click);
            // 
            // galleryToolStripButton
            // 
            this.galleryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.galleryToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("galleryToolStripButton.Image")));
            this.galleryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.galleryToolStripButton.Name = "galleryToolStripButton";
            this.galleryToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.galleryToolStripButton.Text = "Gallery";
            this.galleryToolStripButton.Visible = false;
            this.galleryToolStripButton.Click += new System.EventHandler(this.galleryToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 68);
            this.toolStripSeparator2.Visible = false;
            // 
            // thumbnailSizeToolStripDropDownButton
            // 
            this.thumbnailSizeToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.thumbnailSizeToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x48ToolStripMenuItem,
            this.x96ToolStripMenuItem,
            this.x120ToolStripMenuItem,
            this.x150ToolStripMenuItem,
            this.x200ToolStripMenuItem});
            this.thumbnailSizeToolStripDropDownButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.thumbnailSizeToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("thumbnailSizeToolStripDropDownButton.Image")));
            this.thumbnailSizeToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.thumbnailSizeToolStripDropDownButton.Name = "thumbnailSizeToolStripDropDownButton";
            this.thumbnailSizeToolStripDropDownButton.Size = new System.Drawing.Size(109, 65);
            this.thumbnailSizeToolStripDropDownButton.Text = "Thumbnail Size";
            // 
            // x48ToolStripMenuItem
            // 
            this.x48ToolStripMenuItem.Name = "x48ToolStripMenuItem";
            this.x48ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.x48ToolStripMenuItem.Size = new System.Drawing.Size(132, 31);
            this.x48ToolStripMenuItem.Text = "48 x 48";
            this.x48ToolStripMenuItem.Click += new System.EventHandler(this.x48ToolStripMenuItem_Click);
            // 
            // x96ToolStripMenuItem
            // 
            this.x96ToolStripMenuItem.Name = "x96ToolStripMenuItem";
            this.x96ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.x96ToolStripMenuItem.Size = new System.Drawing.Size(132, 31);
            this.x96ToolStripMenuItem.Text = "96 x 96";
            this.x96ToolStripMenuItem.Click += new System.EventHandler(this.x96ToolStripMenuItem_Click);
            // 
            // x120ToolStripMenuItem
            // 
            this.x120ToolStripMenuItem.Name = "x120ToolStripMenuItem";
            this.x120ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.x120ToolStripMenuItem.Size = new System.Drawing.Size(132, 31);
            this.x120ToolStripMenuItem.Text = "120 x120";
            this.x120ToolStripMenuItem.Click += new System.EventHandler(this.x120ToolStripMenuItem_Click);
            // 
            // x150ToolStripMenuItem
            // 
            this.x150ToolStripMenuItem.Name = "x150ToolStripMenuItem";
            this.x150ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.x150ToolStripMenuItem.Size = new System.Drawing.Size(132, 31);
            this.x150ToolStripMenuItem.Text = "150 x150";
            this.x150ToolStripMenuItem.Click += new System.EventHandler(this.x150ToolStripMenuItem_Click);
            // 
            // x200ToolStripMenuItem
            // 
            this.x200ToolStripMenuItem.Name = "x200ToolStripMenuItem";
            this.x200ToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.x200ToolStripMenuItem.Size = new System.Drawing.Size(132, 31);
            this.x200ToolStripMenuItem.Text = "200 x 200";
            this.x200ToolStripMenuItem.Click += new System.EventHandler(this.x200ToolStripMenuItem_Click);
            // 
            // clearCacheToolStripButton
            // 
            this.clearCacheToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.clearCacheToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("clearCacheToolStripButton.Image")));
            this.clearCacheToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.clearCacheToolStripButton.Name = "clearCacheToolStripButton";
            this.clearCacheToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.clearCacheToolStripButton.Text = "Clear Thumbnail Cache";
            this.clearCacheToolStripButton.Visible = false;
            this.clearCacheToolStripButton.Click += new System.EventHandler(this.clearCacheToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 68);
            // 
            // sendToolStripButton
            // 
            this.sendToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("sendToolStripButton.Image")));
            this.sendToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sendToolStripButton.Name = "sendToolStripButton";
            this.sendToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.sendToolStripButton.Text = "@(send)";
            this.sendToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sendToolStripButton.Click += new System.EventHandler(this.SendToolStripButtonClick);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 68);
            // 
            // selectionToolStripDropDown
            // 
            this.selectionToolStripDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.selectionToolStripDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectNoneToolStripMenu,
            this.selectAllToolStripMenu,
            this.invertSelectionToolStripMenu});
            this.selectionToolStripDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.selectionToolStripDropDown.Image = ((System.Drawing.Image)(resources.GetObject("selectionToolStripDropDown.Image")));
            this.selectionToolStripDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.selectionToolStripDropDown.Name = "selectionToolStripDropDown";
            this.selectionToolStripDropDown.Size = new System.Drawing.Size(73, 65);
            this.selectionToolStripDropDown.Text = "Selection";
            // 
            // selectNoneToolStripMenu
            // 
            this.selectNoneToolStripMenu.Name = "selectNoneToolStripMenu";
            this.selectNoneToolStripMenu.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.selectNoneToolStripMenu.Size = new System.Drawing.Size(109, 31);
            this.selectNoneToolStripMenu.Text = "None";
            this.selectNoneToolStripMenu.Click += new System.EventHandler(this.SelectNoneToolStripMenuClick);
            // 
            // selectAllToolStripMenu
            // 
            this.selectAllToolStripMenu.Name = "selectAllToolStripMenu";
            this.selectAllToolStripMenu.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.selectAllToolStripMenu.Size = new System.Drawing.Size(109, 31);
            this.selectAllToolStripMenu.Text = "All";
            this.selectAllToolStripMenu.Click += new System.EventHandler(this.SelectAllToolStripMenuClick);
            // 
            // invertSelectionToolStripMenu
            // 
            this.invertSelectionToolStripMenu.Name = "invertSelectionToolStripMenu";
            this.invertSelectionToolStripMenu.Padding = new System.Windows.Forms.Padding(0, 10, 0, 1);
            this.invertSelectionToolStripMenu.Size = new System.Drawing.Size(109, 31);
            this.invertSelectionToolStripMenu.Text = "Invert";
            this.invertSelectionToolStripMenu.Click += new System.EventHandler(this.InvertSelectionToolStripMenuClick);
            // 
            // addCopyToolStripButton
            // 
            this.addCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addCopyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addCopyToolStripButton.Image")));
            this.addCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addCopyToolStripButton.Name = "addCopyToolStripButton";
            this.addCopyToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.addCopyToolStripButton.Text = "toolStripButton2";
            this.addCopyToolStripButton.Click += new System.EventHandler(this.AddCopyToolStripButtonClick);
            // 
            // delCopyToolStripButton
            // 
            this.delCopyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.delCopyToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("delCopyToolStripButton.Image")));
            this.delCopyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.delCopyToolStripButton.Name = "delCopyToolStripButton";
            this.delCopyToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.delCopyToolStripButton.Text = "toolStripButton1";
            this.delCopyToolStripButton.Click += new System.EventHandler(this.DelCopyToolStripButtonClick);
            // 
            // formatToolStripDropDownButton
            // 
            this.formatToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.formatToolStripDropDownButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formatToolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("formatToolStripDropDownButton.Image")));
            this.formatToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.formatToolStripDropDownButton.Name = "formatToolStripDropDownButton";
            this.formatToolStripDropDownButton.Size = new System.Drawing.Size(119, 65);
            this.formatToolStripDropDownButton.Text = "@(print_(format)";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 68);
            // 
            // rotateCCWToolStripButton
            // 
            this.rotateCCWToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("rotateCCWToolStripButton.Image")));
            this.rotateCCWToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateCCWToolStripButton.Name = "rotateCCWToolStripButton";
            this.rotateCCWToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.rotateCCWToolStripButton.Text = "CCW";
            this.rotateCCWToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rotateCCWToolStripButton.Click += new System.EventHandler(this.rotateCCWToolStripButton_Click);
            // 
            // rotateCWToolStripButton
            // 
            this.rotateCWToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("rotateCWToolStripButton.Image")));
            this.rotateCWToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateCWToolStripButton.Name = "rotateCWToolStripButton";
            this.rotateCWToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.rotateCWToolStripButton.Text = "CW";
            this.rotateCWToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rotateCWToolStripButton.Click += new System.EventHandler(this.rotateCWToolStripButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 68);
            // 
            // blackWhitetoolStripButton
            // 
            this.blackWhitetoolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("blackWhitetoolStripButton.Image")));
            this.blackWhitetoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.blackWhitetoolStripButton.Name = "blackWhitetoolStripButton";
            this.blackWhitetoolStripButton.Size = new System.Drawing.Size(65, 65);
            this.blackWhitetoolStripButton.Text = "Bianco&Nero";
            this.blackWhitetoolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.blackWhitetoolStripButton.Click += new System.EventHandler(this.BlackWhitetoolStripButtonClick);
            // 
            // sepiaToolStripButton
            // 
            this.sepiaToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("sepiaToolStripButton.Image")));
            this.sepiaToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sepiaToolStripButton.Name = "sepiaToolStripButton";
            this.sepiaToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.sepiaToolStripButton.Text = "Sepia";
            this.sepiaToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sepiaToolStripButton.Click += new System.EventHandler(this.SepiaToolStripButtonClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 68);
            // 
            // langEnToolStripButton
            // 
            this.langEnToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("langEnToolStripButton.Image")));
            this.langEnToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.langEnToolStripButton.Name = "langEnToolStripButton";
            this.langEnToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.langEnToolStripButton.Text = "English";
            this.langEnToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.langEnToolStripButton.Click += new System.EventHandler(this.LangEnToolStripButtonClick);
            // 
            // langItToolStripButton
            // 
            this.langItToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("langItToolStripButton.Image")));
            this.langItToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.langItToolStripButton.Name = "langItToolStripButton";
            this.langItToolStripButton.Size = new System.Drawing.Size(52, 65);
            this.langItToolStripButton.Text = "Italiano";
            this.langItToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.langItToolStripButton.Click += new System.EventHandler(this.LangItToolStripButtonClick);
            // 
            // settingsToolStripButton
            // 
            this.settingsToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("settingsToolStripButton.Image")));
            this.settingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsToolStripButton.Name = "settingsToolStripButton";
            this.settingsToolStripButton.Size = new System.Drawing.Size(67, 65);
            this.settingsToolStripButton.Text = "@(settings)";
            this.settingsToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.settingsToolStripButton.Click += new System.EventHandler(this.SettingsToolStripButtonClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formatToolStripMenuItem,
            this.copiesToolStripMenuItem,
            this.toolStripMenuItem1,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 98);
            // 
            // formatToolStripMenuItem
            // 
            this.formatToolStripMenuItem.Name = "formatToolStripMenuItem";
            this.formatToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.formatToolStripMenuItem.Text = "Format";
            // 
            // copiesToolStripMenuItem
            // 
            this.copiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.copiesToolStripMenuItem.Name = "copiesToolStripMenuItem";
            this.copiesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copiesToolStripMenuItem.Text = "Copies";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem2.Text = "1";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem3.Text = "2";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem4.Text = "3";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem5.Text = "4";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem6.Text = "5";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(80, 22);
            this.toolStripMenuItem7.Text = "6";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = resources.GetString("openFileDialog.Filter");
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.ShowReadOnly = true;
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 2000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // tmrGeneral
            // 
            this.tmrGeneral.Interval = 1000;
            this.tmrGeneral.Tick += new System.EventHandler(this.TmrGeneralTick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 620);
            this.Controls.Add(this.toolStripContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raffaello";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormFormClosing);
            this.Load += new System.EventHandler(this.MainFormLoad);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainFormKeyPress);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
    }
}
