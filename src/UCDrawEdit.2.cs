/*
 * Part of a user control that hosts a drawing view (mainView) inside a DevExpress ribbon and bar
 * manager, and wires the ribbon to it. On load it applies toolbar docking positions from an XML
 * layout file. It builds a custom ribbon group from a CustomMenu, whose items start an external
 * GIS program, open an Avalonia AI window, or load a plugin that trades text data with the view.
 * Opening or creating a file must succeed before InitDrawerView attaches the view control and its
 * events. Closing prompts to save, and FormClosed detaches the handlers and sets mainView to null.
 * Most remaining button handlers forward straight to a matching mainView tool method.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DrawerInterface;
using GeoSigma.UCDraw;
using GeoSigmaDrawLib;
using GeoSigma.SigmaDrawerUtil;
using SigmaDrawerElement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using AI;                  // 对应 luancher_AI 
using Avalonia;
using Microsoft.Extensions.DependencyInjection;
using System.IO;
using System.Reflection;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using AI.ViewModels;
using AI.Views;
using Application = System.Windows.Forms.Application;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using static IxnoNia.MyInfo;
using DevExpress.XtraSplashScreen;
using Control = System.Windows.Forms.Control;
using Message = AI.ViewModels.Message;

namespace IxnoNia
{
    public partial class UCDrawEdit : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Reads the file at layoutFilePath, finds the property element named Bars, and for each
        /// child reads its BarName, DockStyle, DockRow, DockCol and Offset properties, then applies
        /// them to the bar in bmDrawer with the same name. A bar that is not found by name, or an
        /// entry with no DockStyle, is left as it is. The save and refresh steps at the end run
        /// whether or not the file exists.
        /// </summary>
        public void LoadLayout()
        {
            // 加载布局文件
            if (File.Exists(layoutFilePath))
            {
                // 解析XML文件
                XDocument doc = XDocument.Load(layoutFilePath);

                // 获取布局属性
                var barsElement = doc.Descendants("property")
                    .Where(x => (string)x.Attribute("name") == "Bars")
                    .FirstOrDefault();

                // 遍历工具条
                foreach (var barElement in barsElement.Elements())
                {
                    // 获取工具条名称
                    var barNameElement = barElement.Elements()
                        .Where(x => (string)x.Attribute("name") == "BarName")
                        .FirstOrDefault();
                    // A missing BarName property gives null here, which then matches only bars
                    // whose BarName is null.
                    var barName = barNameElement?.Value;

                    // 获取工具条停靠属性
                    var dockStyleElement = barElement.Elements()
                    .Where(x => (string)x.Attribute("name") == "DockStyle")
                    .FirstOrDefault();
                    var dockStyle = dockStyleElement?.Value;

                    var dockRowElement = barElement.Elements()
                    .Where(x => (string)x.Attribute("name") == "DockRow")
                    .FirstOrDefault();
                    var dockRow = dockRowElement?.Value;

                    var dockColElement = barElement.Elements()
                    .Where(x => (string)x.Attribute("name") == "DockCol")
                    .FirstOrDefault();
                    var dockCol = dockColElement?.Value;

                    var offsetElement = barElement.Elements()
                    .Where(x => (string)x.Attribute("name") == "Offset")
                    .FirstOrDefault();
                    var offset = offsetElement?.Value;

                    // 查找并配置工具条
                    var bar = bmDrawer.Bars.FirstOrDefault(b => b.BarName == barName);
                    // Only DockStyle is checked for presence; DockRow, DockCol and Offset go
                    // straight to int.Parse, so an entry that lacks one of them or holds
                    // non-numeric text throws.
                    if (bar != null && dockStyle != null)
                    {
                        // Enum.Parse maps the stored member name to the enum, for example the text
                        // Top becomes BarDockStyle.Top; an unknown name throws ArgumentException.
                        bar.DockStyle = (BarDockStyle)Enum.Parse(typeof(BarDockStyle), dockStyle);
                        bar.DockRow = int.Parse(dockRow);
                        bar.DockCol = int.Parse(dockCol);
                        bar.Offset = int.Parse(offset);
                    }
                }

                Console.WriteLine($"Toolbar docking info loaded from {layoutFilePath}");
            }
            else
            {
                Console.WriteLine("Layout file not found.");
            }

            // 确保工具条加载完成
            using (MemoryStream stream = new MemoryStream())
            {
                // The stream is disposed unread, so this call is made only for its effect on
                // bmDrawer and not for the saved data.
                bmDrawer.SaveLayoutToStream(stream);
            }

            // 刷新布局
            var bars = bmDrawer.Bars.ToArray();
            // The bars are copied to an array first, so toggling visibility cannot disturb the
            // collection while it is being looped over.
            foreach (Bar bar in bars)
            {
                // Toggling twice leaves every bar's visibility as it was; the hide-and-show pair
                // is the refresh step, so that the dock values assigned above are laid out again.
                bar.Visible = !bar.Visible;
                bar.Visible = !bar.Visible;
            }
        }

        /// <summary>
        /// Syncs mesh packing in the view with the bbtnMeshPack toggle and returns the view to
        /// plain selection mode.
        /// </summary>
        public void RestoreState()
        {
            mainView.EnableMeshPack = bbtnMeshPack.Down;
            mainView.SetViewOperation(ViewOperationKind.Select);
        }
        /// <summary>
        /// Progress handler for the drawer. While progress is visible it shows the wait form, or
        /// only updates its text if the form is already up; otherwise it closes the form. The
        /// SplashScreenManager is created lazily and kept for reuse.
        /// </summary>
        private void DrawerWaitProgress(object sender, ProgressEventArgs e)
        {
            if (e.ProgerssVisible)
            {
                if (splashScreenManager1 == null)
                {
                    splashScreenManager1 = new SplashScreenManager();
                }
                if (!splashScreenManager1.IsSplashFormVisible)
                {
                    splashScreenManager1.ShowWaitForm();
                    // The description is set after ShowWaitForm so it goes to the form that was
                    // just opened.
                    splashScreenManager1.SetWaitFormDescription(e.EventInfo);
                }
                else
                {
                    splashScreenManager1.SetWaitFormDescription(e.EventInfo);
                }
            }
            else
            {
                // If no manager was ever created, no wait form was shown, so there is nothing to
                // close.
                if (splashScreenManager1 != null)
                {
                    // Close Method #2 - Close Wait Form
                    if (splashScreenManager1.IsSplashFormVisible)
                    {
                        splashScreenManager1.CloseWaitForm();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the custom ribbon group from CustomMenu.LoadItems. Popup items go into ppmCustom
        /// and the others into rpgCustom; with no items at all the group is hidden.
        /// </summary>
        private void LoadCustomMenu()
        {
            CustomMenu cm = new CustomMenu();
            cm.LoadItems();
            if (cm.MenuItems.Count > 0)
            {
                // The popup's links are cleared first so that a repeat call does not list the
                // popup items twice.
                ppmCustom.ClearLinks();
                rpgCustom.Visible = true;
                // Ids are assigned one after another, so three menu items get 109, 110 and 111.
                int startId = 109;
                foreach (var cmItem in cm.MenuItems)
                {
                    var item = new BarButtonItem();
                    ribbonMain.Items.Add(item);
                    // The Tag carries the CustomMenuItem, which bbtnCustom_ItemClick reads back to
                    // decide what to start.
                    item.Tag = cmItem;
                    item.Id = startId++;
                    item.Caption = cmItem.Caption;
                    item.Name = item.Caption;
                    // The configured numeric style is cast straight to RibbonItemStyles; it can be
                    // overridden below when the item has an SVG image.
                    item.RibbonStyle = (RibbonItemStyles)cmItem.ImageTextStyles;
                    item.ItemClick += bbtnCustom_ItemClick;
                    if (!string.IsNullOrEmpty(cmItem.SvgImage))
                    {
                        // The image path is taken relative to the application's startup folder; if
                        // the file is missing, the item gets no image, but the style rules below
                        // still apply.
                        var filePath = Path.Combine(System.Windows.Forms.Application.StartupPath, cmItem.SvgImage);
                        if (File.Exists(filePath))
                        {
                            item.ImageOptions.SvgImage = SvgImage.FromFile(filePath);
                        }
                        if (!cmItem.IsPopupItem)
                        {
                            // A group item that names an SVG image is shown icon-only, whatever
                            // style it was configured with.
                            item.RibbonStyle = RibbonItemStyles.SmallWithoutText;
                        }
                        else
                        {
                            // The popup's side strip is switched on as soon as any popup item
                            // names an image.
                            ppmCustom.DrawMenuSideStrip = DevExpress.Utils.DefaultBoolean.True;
                        }
                    }
                    if (cmItem.IsPopupItem)
                    {
                        ppmCustom.ItemLinks.Add(item);
                    }
                    else
                    {
                        rpgCustom.ItemLinks.Add(item);
                    }
                }
                rpgCustom.Text = cm.GroupName;
            }
            else
            {
                rpgCustom.Visible = false;
            }
        }

        /// <summary>
        /// Dispatches a custom menu click by caption: GIS navigation starts or reuses the GIS
        /// process and sends it data, AI opens the AI window, and anything else is treated as a
        /// plugin assembly. If the plugin cannot be loaded, ProgramFile is started as an ordinary
        /// program instead.
        /// </summary>
        private async void bbtnCustom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // 获取对应的菜单项
            CustomMenuItem customItem = e.Item.Tag as CustomMenuItem;
            if (customItem == null)
                return;

            // Captions are compared exactly, so these two built-in actions depend on the
            // configured caption text matching character for character.
            if (customItem.Caption == "GIS导航")
            {
                // 启动 GIS 程序
                bool gisIsRunning = gisProcess != null && !gisProcess.HasExited;
                // The process is started only when none was started before or the earlier one has
                // exited; otherwise the running one is reused and the data is sent straight away.
                if (!gisIsRunning)
                {
                    try
                    {
                        gisProcess = Process.Start(new ProcessStartInfo
                        {
                            FileName = customItem.ProgramFile,
                            UseShellExecute = true
                        });

                        // With UseShellExecute, Process.Start can return null when no new process
                        // is created; the wait is then skipped.
                        if (gisProcess != null)
                        {
                            // WaitForInputIdle throws for a process without a message loop; that
                            // exception lands in the catch below, which shows the message and
                            // returns before any data is sent.
                            gisProcess.WaitForInputIdle(); // 可选：等待 GIS 程序初始化完成
                        }

                        // Awaiting the delay hands control back to the message loop, so the UI
                        // stays responsive during the extra second before data is sent.
                        await Task.Delay(1000);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"无法启动 GIS 程序: {ex.Message}");
                        return;
                    }
                }

                // Sends the drawing data to GIS; if the view has no control, the call is skipped
                // silently.
                mainView.ViewControl?.Drawer.SendDataGIS();
                return;
            }
            else if (customItem.Caption == "AI")
            {
                loadAIModule();
                return;
            }

            try
            {
                // Loads the assembly, looks up the type by its full name, creates it with its
                // parameterless constructor and casts it to IDrawerInteract. A missing file, a
                // type that is not found (GetType returns null, so CreateInstance throws), or a
                // failed cast all end in the catch below.
                Assembly testDll = Assembly.LoadFrom(customItem.ProgramFile);
                Type loggerType = testDll.GetType(customItem.ClassName);
                IDrawerInteract clsDraw = (IDrawerInteract)Activator.CreateInstance(loggerType);
                Form testMain = clsDraw.UserForm;

                // Answers a plugin's data request when DataStatus is 0 by serializing the selected
                // elements as text. A layer header line is written whenever the layer differs from
                // the previous element's, so selected A and B on L1 then C on L2 give: Layer M L1,
                // A, B, Layer M L2, C. A layer that recurs out of order gets another header.
                clsDraw.DataRequestEvent += (senderT, ea) =>
                {
                    StringBuilder sb = new StringBuilder();
                    if (ea.DataStatus == 0)
                    {
                        List<DrawerElementProperty> dep_lst = mainView?.GetSelectedElements();
                        if (dep_lst != null)
                        {
                            // Starting from an empty previous layer makes the first element with a
                            // named layer always get its header.
                            string pre_layer = string.Empty;
                            foreach (DrawerElementProperty dep in dep_lst)
                            {
                                if (dep.Layer != pre_layer)
                                {
                                    sb.AppendLine($"Layer M {dep.Layer}");
                                    pre_layer = dep.Layer;
                                }

                                // For data type 1001 each point's Z is replaced by the grid value
                                // at its X and Y before it is written out; when GetGridPointValue
                                // returns false the point keeps its own Z.
                                if (ea.DataType == 1001)
                                {
                                    if (dep.Element.ElementType == DrawElementType.Point)
                                    {
                                        DrawerPoint dp = dep.Element as DrawerPoint;
                                        double value = double.NaN;
                                        if (mainView.GetGridPointValue(dp.X, dp.Y, ref value))
                                        {
                                            dp.Z = value;
                                        }
                                    }
                                }
                                sb.AppendLine(dep.Element.ToDfdString());

                            }
                        }
                        string DataContent = sb.ToString();
                        // The reply is sent even when nothing is selected or the view is gone, in
                        // which case the content is an empty string.
                        clsDraw.RequestDataProcess(new ResponseDataEventArgs(DataContent));
                    }
                };

                // Text returned by the plugin is added to the drawing as buffer data, then the
                // view is redrawn and the layer tree reloaded so that any new layers show up.
                clsDraw.DataResponseEvent += (senderT, ea) =>
                {
                    string DataContent = ea.DataContent;
                    mainView?.AddBufferData(DataContent);
                    mainView?.ToolRedraw();
                    mainView?.LoadLayerTree();
                };
                testMain.StartPosition = FormStartPosition.CenterParent;
                // Show with an owner opens the plugin form modelessly, and the owned form stays
                // above its owner.
                testMain.Show(this);
            }
            catch
            {
                // Fallback when the assembly could not be used as a plugin: the file is handed to
                // the shell to run, and only a failure there is reported.
                try
                {
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = customItem.ProgramFile,
                        UseShellExecute = true
                    });
                }
                catch (Exception processEx)
                {
                    MessageBox.Show("无法启动程序: " + processEx.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private void loadAIModule()
        {
            ShowAIWindow();
        }
        /// <summary>
        /// Keeps a single Avalonia AI window. The view model is resolved from the Avalonia App's
        /// service provider on every call, and GetRequiredService throws if it is not registered.
        /// The Closed handler clears mainWindow so that the next call builds a fresh window; an
        /// existing window is restored from minimized and activated instead.
        /// </summary>
        private void ShowAIWindow()
        {
            var app = (App)Avalonia.Application.Current;
            var ViewModel = app.ServiceProvider.GetRequiredService<MainWindowViewModel>();
            if (mainWindow == null)
            {
                mainWindow = new MainWindow
                {
                    DataContext = ViewModel
                };
                mainWindow.Closed += (s, e) => mainWindow = null;
                mainWindow.Show();
            }
            else
            {
                if (mainWindow.WindowState == Avalonia.Controls.WindowState.Minimized)
                    mainWindow.WindowState = Avalonia.Controls.WindowState.Normal;
                mainWindow.Activate();
            }
        }

        private void rpgCustom_CaptionButtonClick(object sender, RibbonPageGroupEventArgs e)
        {
            // The popup opens at the current cursor position, given in screen coordinates.
            ppmCustom.ShowPopup(ribbonMain.Manager, System.Windows.Forms.Control.MousePosition);
        }
        /// <summary>
        /// The statistics panel is made visible before ShowStatisticResult is raised, so
        /// subscribers can fill a panel that is already shown.
        /// </summary>
        private void MainView_ShowStatisticResult(object sender, EventArgs e)
        {
            StatisticPanel.Visibility = DockVisibility.Visible;
            ShowStatisticResult?.Invoke(this, e);
        }
        /// <summary>
        /// Returns false when no view is attached.
        /// </summary>
        public bool IsModified()
        {
            if (mainView != null && mainView.IsDocumentModified())
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Asks about saving only when the document is modified. Cancel keeps the control open; Yes
        /// saves and keeps it open if the save fails; No closes without saving. Whenever closing
        /// goes ahead after the prompt, the view's tool is reset to the default.
        /// </summary>
        public void UCDrawEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool displaySaveMsg = false;
            if (mainView != null && mainView.IsDocumentModified())
            {
                displaySaveMsg = true;
            }
            if (displaySaveMsg)
            {
                DialogResult res = XtraMessageBox.Show("是否将修改保存到文件?", "关闭", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        // For a new document SaveFile goes through SaveAs, so a Save As that
                        // returns false also cancels the close.
                        e.Cancel = !SaveFile();
                        break;
                    default:
                        break;
                }
                if (!e.Cancel)
                {
                    mainView.ToolDefault();
                }
            }
        }
        /// <summary>
        /// FileClosedEvent is raised first, while mainView is still set; then the view's handlers
        /// are removed and the reference is dropped.
        /// </summary>
        private void UCDrawEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
            FileClosedEvent?.Invoke(this, e);
            mainView.ViewerCommandStart -= new CommandExecutionHandler(OnCommandStart);
            mainView.ViewerCommandFinish -= new CommandExecutionHandler(OnCommandFinish);
            mainView.ShowStatisticResult -= MainView_ShowStatisticResult;
            mainView = null;
        }

        /// <summary>
        /// The layout is applied on every load before the idle handler is attached.
        /// </summary>
        private void UCDrawEdit_Load(object sender, EventArgs e)
        {
            LoadLayout();
            Application.Idle += Application_Idle;
        }
        /// <summary>
        /// Enables or disables every ribbon item, including the custom items that LoadCustomMenu
        /// adds to ribbonMain.Items.
        /// </summary>
        public void SetRibbonStatus(bool enable)
        {
            RibbonBarItems barItems = this.ribbonMain.Items;
            foreach (BarItem barItem in barItems)
            {
                barItem.Enabled = enable;
            }
        }
        private void Application_Idle(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With setZColor, the control's ZColorWidth is copied to the view before opening and the
        /// flag is passed on. EnableMeshPack is read from the global config on every call, even
        /// when the open then fails. Only a successful open sets the fault layer text and attaches
        /// the view through InitDrawerView.
        /// </summary>
        public bool OpenFile(string fileFullName, bool setZColor = false)
        {
            if (setZColor)
            {
                mainView.ZColorWidth = this.ZColorWidth;
            }
            EnableMeshPack = DrawerGlobalConfig.Instance.MeshNode.AntiAliasingEnable;

            if (!mainView.OpenFile(fileFullName, setZColor))
            {
                return false;
            }
            bdtFaultLayer.EditValue = "断层";
            InitDrawerView();
            return true;
        }
        public bool CreateNewFile(string fileName)
        {
            if (!mainView.NewFile(fileName))
            {
                return false;
            }
            InitDrawerView();
            return true;
        }
        /// <summary>
        /// A document that was never saved is routed to SaveAs; otherwise it is saved in place and
        /// the caption is refreshed from the view's text.
        /// </summary>
        public bool SaveFile()
        {
            bool result = false;
            if (mainView.IsNewDocument)
            {
                result = SaveAs();
                return result;
            }
            else
            {
                if (mainView.SaveFile())
                {
                    this.Text = mainView.Text;
                    return true;
                }
            }
            return false;
        }
        public int SelectByNames(string nameData)
        {
            return mainView.SelectByNames(nameData);
        }
        public int FindElementByName(string content, bool matchAll = false, bool matchCase = false, int elementType = 0,
            bool editableOnly = true)
        {
            return mainView.FindElementByName(content, matchAll, matchCase, elementType, editableOnly);
        }
        /// <summary>
        /// On success the new full path is reported through NewFileSavedEvent, so listeners learn
        /// the name chosen for the file.
        /// </summary>
        public bool SaveAs()
        {
            if (mainView.SaveAs())
            {
                this.Text = mainView.Text;
                NewFileSavedEvent?.Invoke(mainView.FileFullName);
                return true;
            }
            return false;
        }
        private void btnDropDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(e.Item as BarButtonItem);
        }

        private void btnExportImg_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.Export2Image(string.Empty);
        }

        private void btnShareFile_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ShareFile();
        }

        /// <summary>
        /// Modifiers must equal Control exactly, so Ctrl+Shift+S does not trigger a save; the save
        /// result is ignored.
        /// </summary>
        private void OnKeyUp(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                SaveFile();
            }
        }
        /// <summary>
        /// Attaches the view's control to this control, docked to fill it, and subscribes to the
        /// view's modify, layer, tool-status and mouse events. It is called after each successful
        /// OpenFile or CreateNewFile.
        /// </summary>
        public void InitDrawerView()
        {
            var view = mainView;
            view.ZColorWidth = this.ZColorWidth;
            this.Text = view.Text;
            view.FileModifyEvent += new FileModifyEventHandle(Viewer_FileModifyEvent);
            this.Controls.Add(view.ViewControl);
            // WinForms lays out docked controls from the back of the z-order to the front, so the
            // front-most Fill control takes whatever space the other docked bars leave.
            view.ViewControl.BringToFront();
            view.ViewControl.Dock = DockStyle.Fill;
            if (LayerPanel != null)
			{
                LayerPanel.Text = view.CurrentLayer ?? "";
            }
            view.LayerSelected += SetCurrentLayer;
            // Maps the view's command names to the undo, redo and zoom-back buttons; any other
            // name is ignored.
            view.ToolStatusChandedEvent += delegate (string cmd, bool enable)
            {
                if (cmd.Equals("undo"))
                {
                    btnUndo.Enabled = enable;
                }
                else if (cmd.Equals("redo"))
                {
                    btnRedo.Enabled = enable;
                }
                else if (cmd.Equals("undoView"))
                {
                    btnZoomBack.Enabled = enable;
                }
            };
            // The coordinate readout is hooked up only when the status bar is visible at this
            // moment; showing it later does not subscribe it.
            if (StatusBarVisible)
            {
                view.MouseMoveXYEvent += (string info) =>
                {
                    statusXY.Caption = info;
                };
            }
        }
        private void Viewer_FileModifyEvent(object sender,bool isModified)
        {
            this.Text = mainView.Text;
            FileModifiedEvent?.Invoke(sender, isModified);
        }
        /// <summary>
        /// The layer name arrives in PropertyName and is shown with a leading space.
        /// </summary>
        private void SetCurrentLayer(object send, PropertyChangedEventArgs e)
        {
            if (LayerPanel != null)
            {
                LayerPanel.Text = " "+e.PropertyName;
            }
        }
        private void btnZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolZoomIn();
        }
        private void btnZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolZoomOut();
        }
        /// <summary>
        /// Pressing the toggle enters zoom-window mode and releasing it returns to selection; the
        /// pan toggle below works the same way.
        /// </summary>
        private void btnZoomWindow_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnZoomWindow.Down)
            {
                mainView.SetViewOperation(ViewOperationKind.ZoomWindow);
            }
            else
            {
                mainView.SetViewOperation(ViewOperationKind.Select);
            }
        }

        private void btnZoomPan_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (btnZoomPan.Down)
            {
                mainView.SetViewOperation(ViewOperationKind.Pan);
            }
            else
            {
                mainView.SetViewOperation(ViewOperationKind.Select);
            }
        }

        private void btnZoomAll_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolViewAll();
        }

        private void btnZoomBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolZoomBack();
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolRedraw();
        }

        private void btnShowCross_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolCrossEnable(btnShowCross.Down);
        }

        private void btnUndo_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolUndo();
        }

        private void btnRedo_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolRedo();
        }

        /// <summary>
        /// Each drawing-tool button hands itself and the matching view tool method to
        /// UpdateBarItemsStatus.
        /// </summary>
        private void btnToolDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolDefault);
        }

        private void btnToolSelect_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, ()=>mainView.ToolSelect());
        }
		private void btnToolSelect_DownChanged(object sender, ItemClickEventArgs e)
		{
		}
		private void btnDrawCurve_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolAddCurve);
        }

        private void btnDrawPoint_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolAddPoint);
        }

        private void btnDrawText_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolText);
        }

        private void btnDrawRectangle_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolRectangle);
        }

        private void btnDrawEllipse_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolEllipse);
        }

        private void btnDrawNetFrame_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolCSGrid);
        }

        private void btnDrawNetGrid_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolNetGrid);
        }

        private void btnDrawProportion_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolAddProportion);
        }

        private void btnCurveJoin_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolJoinCurve);
        }

        private void btnCurveBreak_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolBreakCurve);
        }

        private void btnCurveCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolBreakDirect);
        }

        private void btnCurveClose_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolCloseCurve);
        }

        private void btnCurveFill_ItemClick(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(e.Item as BarButtonItem);
        }

        private void btnCurveExtend_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolExtendCurve);
        }

        private void btnCurveTrim_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolTrimCurve);
        }

        private void btnCurveReverse_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolReverseCurve);
        }

        private void btnCurveNameMove_ItemClick(object sender, ItemClickEventArgs e)
        {
            UpdateBarItemsStatus(e.Item as BarButtonItem, mainView.ToolMoveCurveName);
        }

        private void btnOrderTop_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolOrderTop();
        }

        private void btnOrderBottom_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolOrderBottom();
        }

        private void btnOrderUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolOrderUp();
        }

        private void btnOrderDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolOrderDown();
        }

        private void btnPropertyZoomIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.PropertyZoomIn();
        }

        private void btnPropertyZoomOut_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.PropertyZoomOut();
        }

        private void btnElementPropertyMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            setDropDownButtonStatus(btnElementPropertyMain);
        }

        private void btnPaste_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolPaste();
        }

        private void btnCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolCopy();
        }

        private void btnCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            mainView.ToolCut();
        }

        /// <summary>
        /// btnDeleteMain and btnDelete mirror each other's Down state. Releasing the main button
        /// calls RestoreToolDefault, while releasing btnDelete calls ToolRestore.
        /// </summary>
        private void btnDeleteMain_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnDelete.Down = btnDeleteMain.Down;
            if (this.btnDeleteMain.Down)
            {
                mainView.ToolDeleteNormal();
            }
            else
            {
                mainView.RestoreToolDefault();
            }
        }

        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnDeleteMain.Down = btnDelete.Down;
            if (this.btnDelete.Down)
            {
                mainView.ToolDeleteNormal();
            }
            else
            {
                mainView.ToolRestore();
            }
        }

        /// <summary>
        /// The main delete button shows pressed whenever any of the three delete variants is down,
        /// and is released only when all three are up.
        /// </summary>
        private void btnDelete_DownChanged(object sender, ItemClickEventArgs e)
        {
            if (this.btnDelete.Down || this.btnDeleteOutRegion.Down || this.btnDeleteInRegion.Down)
            {
                this.btnDeleteMain.Down = true;
            }
            else
            {
                this.btnDeleteMain.Down = false;
            }
        }

        /// <summary>
        /// Deleting outside a region also drives the main button's pressed state, and releasing it
        /// restores the previous tool through ToolRestore.
        /// </summary>
        private void btnDeleteOutRegion_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.btnDeleteMain.Down = btnDeleteOutRegion.Down;
            if (this.btnDeleteOutRegion.Down)
            {
                mainView.ToolDeleteOut();
            }
            else
            {
                mainView.ToolRestore();
            }
        }
    }
}
