using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraEditors;
using UCDraw;

namespace IxnoNia
{
    /// <summary>
    /// Main window: the ribbon, the centre pages (grid = 图件编辑, node = 节点树, class = 色标,
    /// pattern = 图案) and, on the grid page, the tabbed document area of the 2D and 3D editors.
    /// </summary>
    public partial class FormMain : Form
    {
        private int newFileCount = 0;
        private readonly List<BaseDocument> history = new List<BaseDocument>();
        private int historyIndex = -1;
        private bool walkingHistory = false;

        public FormMain()
        {
            InitializeComponent();
            // The services read MainForm when they run, and the AI window needs Avalonia set up
            // before it opens.
            AppController.Instance.MainForm = this;
            AvaloniaBootstrapper.EnsureInitialized();
            // Avalonia shares this thread with WinForms, whose loop owns it, so a timer runs
            // Avalonia's loop until its pending work, input included, is done.
            var avaloniaPump = new System.Windows.Forms.Timer(components) { Interval = 10 };
            avaloniaPump.Tick += (sender, e) =>
            {
                var frame = new Avalonia.Threading.DispatcherFrame();
                Avalonia.Threading.Dispatcher.UIThread.Post(() => frame.Continue = false, Avalonia.Threading.DispatcherPriority.Background);
                Avalonia.Threading.Dispatcher.UIThread.PushFrame(frame);
            };
            avaloniaPump.Start();
        }

        public DrawerTabbedView TabbedView1 => tabbedView1;

        /// <summary>
        /// The key of the centre page shown.
        /// </summary>
        public string ActivateTab
        {
            get => tabCenter.SelectedTab?.Name;
            set => tabCenter.SelectedTab = tabCenter.TabPages[value];
        }

        public List<string> OpenTabs => tabCenter.TabPages.Cast<TabPage>().Select(page => page.Name).ToList();

        public UCDrawEdit NewDrawing()
        {
            var draw = new UCDrawEdit();
            if (!draw.CreateNewFile("新建图件" + (++newFileCount)))
            {
                draw.Dispose();
                return null;
            }
            AddDrawDocument(draw);
            return draw;
        }

        /// <summary>
        /// Opens the drawing in a new tab. Returns null, with no tab left, when it does not open.
        /// </summary>
        public UCDrawEdit OpenDrawing(string fileName)
        {
            var draw = new UCDrawEdit();
            if (!draw.OpenFile(fileName))
            {
                draw.Dispose();
                return null;
            }
            AddDrawDocument(draw);
            return draw;
        }

        public BaseDocument FindDocument(Control control)
        {
            return tabbedView1.Documents.FirstOrDefault(doc => doc.Control == control);
        }

        public void CloseDocument(Control control)
        {
            BaseDocument doc = FindDocument(control);
            if (doc != null)
            {
                tabbedView1.Controller.Close(doc);
            }
        }

        private void AddDocument(Control control, string caption)
        {
            BaseDocument doc = tabbedView1.AddDocument(control);
            doc.Caption = caption;
            tabbedView1.Controller.Activate(doc);
        }

        private void AddDrawDocument(UCDrawEdit draw)
        {
            draw.ShowVtkEvent = ShowVtk;
            draw.NewFileSavedEvent = fileName => FindDocument(draw).Caption = draw.Text;
            draw.FileModifiedEvent += (sender, isModified) => FindDocument(draw).Caption = draw.Text;
            // Places the layer tree, property and statistic controls in the editor's dock panels.
            draw.MergePanels();
            AddDocument(draw, draw.Text);
        }

        /// <summary>
        /// The 2D editor's 3D button: opens a 3D view of that drawing.
        /// </summary>
        private void ShowVtk(object sender, ShowVtkEventArgs e)
        {
            var draw = (UCDrawEdit)sender;
            var vtk = new UCVtkEdit();
            draw.VtkEdit = vtk;
            vtk.DrawEdit = draw;
            draw.CloseVtkEvent = CloseDocument;
            AddDocument(vtk, draw.Text + " 3D");
            vtk.InitTreeList(e);
            vtk.SetMainMesh(draw.VtkMainMesh);
            vtk.ShowDrawData(e.FilePath);
            draw.SetVtkSettings(vtk);
            vtk.PropertyControl.SelectedObject = vtk.VtkProerty;
        }

        /// <summary>
        /// Activates the document that is step places back (-1) or forward (1) in the history of
        /// activated documents, like a browser, skipping closed ones. Null at either end.
        /// </summary>
        public BaseDocument WalkHistory(int step)
        {
            for (int i = historyIndex + step; i >= 0 && i < history.Count; i += step)
            {
                if (tabbedView1.Documents.Contains(history[i]))
                {
                    historyIndex = i;
                    walkingHistory = true;
                    tabbedView1.Controller.Activate(history[i]);
                    walkingHistory = false;
                    return history[i];
                }
            }
            return null;
        }

        private void tabbedView1_DocumentActivated(object sender, DocumentEventArgs e)
        {
            if (walkingHistory)
            {
                return;
            }
            // A new activation drops the forward part of the history.
            history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
            history.Add(e.Document);
            historyIndex = history.Count - 1;
        }

        private void tabbedView1_OtherDocumentActivated(object sender, DocumentEventArgs e)
        {
            (e.Document.Control as UCVtkEdit)?.AfterDocumentActived(sender, e);
        }

        private void tabbedView1_DocumentClosing(object sender, DocumentCancelEventArgs e)
        {
            if (e.Document.Control is UCDrawEdit draw)
            {
                var args = new FormClosingEventArgs(CloseReason.UserClosing, false);
                draw.UCDrawEdit_FormClosing(this, args);
                e.Cancel = args.Cancel;
                if (!e.Cancel)
                {
                    draw.SaveLayout();
                }
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            var draws = tabbedView1.Documents.Select(doc => doc.Control).OfType<UCDrawEdit>().ToList();
            foreach (UCDrawEdit draw in draws)
            {
                draw.UCDrawEdit_FormClosing(this, e);
                if (e.Cancel)
                {
                    return;
                }
            }
            draws.ForEach(draw => draw.SaveLayout());
        }

        private void btnNewFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            NewDrawing();
        }

        private void btnOpenFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            var openFile = new OpenFileDialog();
            openFile.Title = "打开";
            openFile.Filter = "KE Files (*.kev)|*.kev";
            if (openFile.ShowDialog(this) == DialogResult.OK && OpenDrawing(openFile.FileName) == null)
            {
                XtraMessageBox.Show("打开失败: " + openFile.FileName, "打开", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnTestLic_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var form = new FormTestLic())
            {
                form.ShowDialog(this);
            }
        }
    }
}
