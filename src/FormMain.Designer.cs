namespace IxnoNia
{
    partial class FormMain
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
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.btnNewFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.btnTestLic = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageFile = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLic = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.tabCenter = new System.Windows.Forms.TabControl();
            this.tabPageGrid = new System.Windows.Forms.TabPage();
            this.tabPageNode = new System.Windows.Forms.TabPage();
            this.tabPageClass = new System.Windows.Forms.TabPage();
            this.tabPagePattern = new System.Windows.Forms.TabPage();
            this.documentManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.tabbedView1 = new IxnoNia.DrawerTabbedView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            this.tabCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnNewFile,
            this.btnOpenFile,
            this.btnTestLic});
            this.ribbonControl.MaxItemId = 3;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPageFile});
            this.ribbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // btnNewFile
            // 
            this.btnNewFile.Caption = "新建";
            this.btnNewFile.Id = 0;
            this.btnNewFile.Name = "btnNewFile";
            this.btnNewFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnNewFile_ItemClick);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Caption = "打开";
            this.btnOpenFile.Id = 1;
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpenFile_ItemClick);
            // 
            // btnTestLic
            // 
            this.btnTestLic.Caption = "许可测试";
            this.btnTestLic.Id = 2;
            this.btnTestLic.Name = "btnTestLic";
            this.btnTestLic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTestLic_ItemClick);
            // 
            // ribbonPageFile
            // 
            this.ribbonPageFile.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupFile,
            this.ribbonPageGroupLic});
            this.ribbonPageFile.Name = "ribbonPageFile";
            this.ribbonPageFile.Text = "文件";
            // 
            // ribbonPageGroupFile
            // 
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnNewFile);
            this.ribbonPageGroupFile.ItemLinks.Add(this.btnOpenFile);
            this.ribbonPageGroupFile.Name = "ribbonPageGroupFile";
            this.ribbonPageGroupFile.Text = "图件";
            // 
            // ribbonPageGroupLic
            // 
            this.ribbonPageGroupLic.ItemLinks.Add(this.btnTestLic);
            this.ribbonPageGroupLic.Name = "ribbonPageGroupLic";
            this.ribbonPageGroupLic.Text = "许可";
            // 
            // tabCenter
            // 
            this.tabCenter.Controls.Add(this.tabPageGrid);
            this.tabCenter.Controls.Add(this.tabPageNode);
            this.tabCenter.Controls.Add(this.tabPageClass);
            this.tabCenter.Controls.Add(this.tabPagePattern);
            this.tabCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCenter.Name = "tabCenter";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Name = "grid";
            this.tabPageGrid.Text = "图件编辑";
            // 
            // tabPageNode
            // 
            this.tabPageNode.Name = "node";
            this.tabPageNode.Text = "节点树";
            // 
            // tabPageClass
            // 
            this.tabPageClass.Name = "class";
            this.tabPageClass.Text = "色标";
            // 
            // tabPagePattern
            // 
            this.tabPagePattern.Name = "pattern";
            this.tabPagePattern.Text = "图案";
            // 
            // documentManager
            // 
            this.documentManager.ContainerControl = this.tabPageGrid;
            this.documentManager.View = this.tabbedView1;
            // 
            // tabbedView1
            // 
            this.tabbedView1.Ribbon = this.ribbonControl;
            this.tabbedView1.OtherDocumentActivated = new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_OtherDocumentActivated);
            this.tabbedView1.DocumentActivated += new DevExpress.XtraBars.Docking2010.Views.DocumentEventHandler(this.tabbedView1_DocumentActivated);
            this.tabbedView1.DocumentClosing += new DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventHandler(this.tabbedView1_DocumentClosing);
            // 
            // FormMain
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.tabCenter);
            this.Controls.Add(this.ribbonControl);
            this.Name = "FormMain";
            this.Text = "IxnoNia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            this.tabCenter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem btnNewFile;
        private DevExpress.XtraBars.BarButtonItem btnOpenFile;
        private DevExpress.XtraBars.BarButtonItem btnTestLic;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPageFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupFile;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLic;
        private System.Windows.Forms.TabControl tabCenter;
        private System.Windows.Forms.TabPage tabPageGrid;
        private System.Windows.Forms.TabPage tabPageNode;
        private System.Windows.Forms.TabPage tabPageClass;
        private System.Windows.Forms.TabPage tabPagePattern;
        private DevExpress.XtraBars.Docking2010.DocumentManager documentManager;
        private IxnoNia.DrawerTabbedView tabbedView1;
    }
}
