// Stand-in for the drawing engine's GeoSigma.UCDraw library: MainView is the document view. It keeps the document
// (in GeoSigmaXY), the file name, the new and modified flags, the active tool, the view operation and the current
// layer, undoes and redoes changes of the document and zooms back over the zooms, and draws nothing: its ViewControl
// is a plain Control. Every tool and command call writes one line through EngineLog; the gridding panel (PanelGraph)
// turns XYZ data handed to it into a .kev result file.
using System.ComponentModel;
using System.Globalization;
using GeoSigmaDrawLib;
using SigmaDrawerElement;
using DrawToolType = UCDraw.DrawToolType;

namespace GeoSigma.UCDraw
{
    public delegate void CommandExecutionHandler(DrawToolType toolType);

    public delegate void FileModifyEventHandle(object sender, bool isModified);

    public partial class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(string info, int progress, bool visible)
        {
            EventInfo = info;
            ProgerssVisible = visible;
        }

        public string EventInfo { get; }
        public bool ProgerssVisible { get; }
    }

    public partial class ViewerControl : Control
    {
        internal ViewerControl(GeoSigmaXY geo, MainView view)
        {
            Geo = geo;
            Drawer = new global::UCDraw.Drawer(geo);
            GotFocus += (s, e) => view.DrawerGotFocus?.Invoke(view, e);
            KeyUp += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    view.FinishCommand();
                }
                Drawer.RaiseKeyUp(this, e.KeyData);
            };
            MouseMove += (s, e) => view.RaiseMouseMoveXY(e.X + ", " + e.Y);
        }

        public GeoSigmaXY Geo { get; }
        public global::UCDraw.Drawer Drawer { get; }

        public void Redraw()
        {
            EngineLog.Call(nameof(Redraw));
            Invalidate();
        }
    }

    public partial class MainView
    {
        private bool layerSort;
        private int zoomSteps;

        public MainView(GeoSigmaXY.eViewType viewType)
        {
            EngineLog.Call(nameof(MainView), viewType);
            var geo = new GeoSigmaXY(viewType);
            geo.ModifiedChanged += modified => FileModifyEvent?.Invoke(this, modified);
            geo.UndoChanged += () =>
            {
                ToolStatusChandedEvent?.Invoke("undo", geo.UndoTexts.Count > 0);
                ToolStatusChandedEvent?.Invoke("redo", geo.RedoTexts.Count > 0);
            };
            ViewControl = new ViewerControl(geo, this);
            LayerTreeControl = new global::UCDraw.LayerTree(this);
            PropertyControl = new global::UCDraw.PanelProperty();
            // The statistics panel is a DevExpress PanelControl, which lives in the DevExpress stand-in of this same
            // assembly; it is found by name so that this file does not depend on that one.
            Type panel = typeof(MainView).Assembly.GetType("DevExpress.XtraEditors.PanelControl");
            StaticsControl = panel == null ? null : Activator.CreateInstance(panel);
        }

        private GeoSigmaXY Geo => ViewControl.Geo;

        public ViewerControl ViewControl { get; }
        public global::UCDraw.LayerTree LayerTreeControl { get; }
        public global::UCDraw.PanelProperty PropertyControl { get; }
        public dynamic StaticsControl { get; }
        public IntPtr DrawerXY { get; } = GeoSigmaXY.NewHandle();
        public DrawToolType ActiveTool { get; private set; } = DrawToolType.DrawToolType_MakeDefault;
        public ViewOperationKind ViewOperation { get; private set; } = ViewOperationKind.Select;
        public bool IsNewDocument { get; private set; }
        public string CurrentLayer => Geo.CurrentLayer;
        public string FileFullName { get => Geo.FileName; set => Geo.FileName = value; }
        public string Text => Path.GetFileName(Geo.FileName ?? string.Empty) + (Geo.Modified ? "*" : string.Empty);
        public string BorderLayer { get; set; } = string.Empty;
        public string FaultLayer { get; set; } = string.Empty;
        public string MainMeshLayer3D { get => Geo.MainMeshLayer3D; set => Geo.MainMeshLayer3D = value; }
        public string FaultLayer3D { get => Geo.FaultLayer3D; set => Geo.FaultLayer3D = value; }
        public string BorderLayer3D { get => Geo.BorderLayer3D; set => Geo.BorderLayer3D = value; }
        public string WellLayer3D { get => Geo.WellLayer3D; set => Geo.WellLayer3D = value; }
        public bool EnableMeshPack { get; set; }
        public bool ForceMeshPack { get; set; }
        public double ZColorWidth { get; set; }
        public EventHandler<EventArgs> DrawerGotFocus { get; set; }
        public EventHandler<PropertyChangedEventArgs> LayerSelected { get; set; }

        public event Action ReloadFileEvent;
        public event Action UpdateMapViewIndex;
        public event CommandExecutionHandler ViewerCommandStart;
        public event CommandExecutionHandler ViewerCommandFinish;
        public event EventHandler ShowStatisticResult;
        public event EventHandler<ProgressEventArgs> WaitProgressEvent;
        public event FileModifyEventHandle FileModifyEvent;
        public event Action<string, bool> ToolStatusChandedEvent;
        public event Action<string> MouseMoveXYEvent;

        internal void RaiseMouseMoveXY(string info)
        {
            MouseMoveXYEvent?.Invoke(info);
        }

        private void Select(Func<DrawerElementProperty, bool> filter)
        {
            Geo.Selected.Clear();
            Geo.Selected.AddRange(Geo.Elements.Where(filter));
        }

        private static bool Is(DrawerElementProperty e, string kind)
        {
            return e.Element.ToDfdString().StartsWith(kind + " ") || e.Element.ToDfdString() == kind;
        }

        private void Save(string fileName, Func<DrawerElementProperty, bool> filter)
        {
            File.WriteAllText(fileName, Geo.ToText(filter));
        }

        public bool NewFile(string fileName)
        {
            EngineLog.Call(nameof(NewFile), fileName);
            Geo.Clear();
            Geo.FileName = fileName;
            IsNewDocument = true;
            Geo.SetModified(false);
            LayerTreeControl.LoadLayerTree();
            return true;
        }

        public bool OpenFile(string fileName, bool setZColor)
        {
            EngineLog.Call(nameof(OpenFile), fileName, setZColor);
            if (!File.Exists(fileName))
            {
                return false;
            }
            Geo.Clear();
            Geo.AddText(File.ReadAllText(fileName));
            Geo.CurrentLayer = Geo.Layers.FirstOrDefault();
            Geo.FileName = fileName;
            IsNewDocument = false;
            Geo.SetModified(false);
            LayerTreeControl.LoadLayerTree();
            return true;
        }

        public bool SaveFile()
        {
            EngineLog.Call(nameof(SaveFile), Geo.FileName);
            try
            {
                Save(Geo.FileName, e => true);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                return false;
            }
            IsNewDocument = false;
            Geo.SetModified(false);
            return true;
        }

        public bool SaveAs()
        {
            EngineLog.Call(nameof(SaveAs), Geo.FileName);
            using (var dialog = new SaveFileDialog { Filter = "KE Files (*.kev)|*.kev", FileName = Path.GetFileName(Geo.FileName ?? string.Empty) })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                string old = Geo.FileName;
                Geo.FileName = dialog.FileName;
                if (!SaveFile())
                {
                    Geo.FileName = old;
                    return false;
                }
                return true;
            }
        }

        public bool IsDocumentModified()
        {
            EngineLog.Call(nameof(IsDocumentModified));
            return Geo.Modified;
        }

        public void SetDocumentModified(bool modified)
        {
            EngineLog.Call(nameof(SetDocumentModified), modified);
            Geo.SetModified(modified);
        }

        public void AddBufferData(string data)
        {
            EngineLog.Call(nameof(AddBufferData), data.Length + " chars");
            Geo.AddText(data);
            Geo.SetModified(true);
        }

        public List<DrawerElementProperty> GetSelectedElements()
        {
            EngineLog.Call(nameof(GetSelectedElements));
            return Geo.Selected.ToList();
        }

        public bool GetGridPointValue(double x, double y, ref double value)
        {
            EngineLog.Call(nameof(GetGridPointValue), x, y);
            return false;
        }

        public int SelectByNames(string names)
        {
            EngineLog.Call(nameof(SelectByNames), names);
            string[] list = names.Split(new[] { ';', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Select(e => e.Element.ToDfdString().Split(' ').Intersect(list).Any());
            return Geo.Selected.Count;
        }

        public int FindElementByName(string content, bool matchAll, bool matchCase, int elementType, bool editableOnly)
        {
            EngineLog.Call(nameof(FindElementByName), content, matchAll, matchCase, elementType, editableOnly);
            StringComparison comparison = matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            Select(e => matchAll
                ? e.Element.ToDfdString().Split(' ').Any(t => string.Equals(t, content, comparison))
                : e.Element.ToDfdString().IndexOf(content, comparison) >= 0);
            return Geo.Selected.Count;
        }

        public void ToolSelectAll()
        {
            EngineLog.Call(nameof(ToolSelectAll));
            Select(e => true);
        }

        public void ToolSelectAllPoint()
        {
            EngineLog.Call(nameof(ToolSelectAllPoint));
            Select(e => e.Element.ElementType == DrawElementType.Point);
        }

        public void ToolSelectAllCurve()
        {
            EngineLog.Call(nameof(ToolSelectAllCurve));
            Select(e => Is(e, "Curve"));
        }

        public void ClearAll()
        {
            EngineLog.Call(nameof(ClearAll));
            Geo.Clear();
            Geo.SetModified(true);
        }

        public void DeleteDuplicationElements()
        {
            EngineLog.Call(nameof(DeleteDuplicationElements));
            var seen = new HashSet<string>();
            Geo.Elements.RemoveAll(e => !seen.Add(e.Layer + "\n" + e.Element.ToDfdString()));
            Geo.SetModified(true);
        }

        public void FileMerge(string fileName, bool flag)
        {
            EngineLog.Call(nameof(FileMerge), fileName, flag);
            Geo.Merge(fileName);
        }

        public void WellPoleFileMerge(string fileName, bool flag)
        {
            EngineLog.Call(nameof(WellPoleFileMerge), fileName, flag);
            Geo.Merge(fileName);
        }

        public void MultiWellSectionFileMerge(string fileName, bool flag)
        {
            EngineLog.Call(nameof(MultiWellSectionFileMerge), fileName, flag);
            Geo.Merge(fileName);
        }

        public void FileSaveView(string fileName)
        {
            EngineLog.Call(nameof(FileSaveView), fileName);
            Save(fileName, e => !Geo.LayerStates.TryGetValue(e.Layer, out LayerStatus s) || s == LayerStatus.AllNameAndDraw);
        }

        public void FileSaveSelect(string fileName)
        {
            EngineLog.Call(nameof(FileSaveSelect), fileName);
            Save(fileName, e => Geo.Selected.Contains(e));
        }

        public void FileSavePoint(string fileName)
        {
            EngineLog.Call(nameof(FileSavePoint), fileName);
            Save(fileName, e => e.Element.ElementType == DrawElementType.Point);
        }

        public void FileSaveCurve(string fileName)
        {
            EngineLog.Call(nameof(FileSaveCurve), fileName);
            Save(fileName, e => Is(e, "Curve"));
        }

        public void FileSaveCleanCurve(string fileName)
        {
            EngineLog.Call(nameof(FileSaveCleanCurve), fileName);
            Save(fileName, e => Is(e, "Curve"));
        }

        public void FileSaveSolid(string fileName)
        {
            EngineLog.Call(nameof(FileSaveSolid), fileName);
            Save(fileName, e => Is(e, "Solid"));
        }

        public void FileSaveText(string fileName)
        {
            EngineLog.Call(nameof(FileSaveText), fileName);
            Save(fileName, e => Is(e, "Text"));
        }

        public void FileSaveToXyz(string fileName)
        {
            EngineLog.Call(nameof(FileSaveToXyz), fileName);
            File.WriteAllLines(fileName, Geo.Elements.Select(e => e.Element).OfType<DrawerPoint>()
                .Select(p => string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", p.X, p.Y, p.Z)));
        }

        public void LoadLayerTree()
        {
            LayerTreeControl.LoadLayerTree();
        }

        public void AddLayerMask(string maskLayers, string maskRangeTags)
        {
            EngineLog.Call(nameof(AddLayerMask), maskLayers, maskRangeTags);
            Geo.AddElement("遮罩图层", "Mask " + maskLayers + " " + maskRangeTags);
            Geo.SetModified(true);
        }

        public void AddMapViewLayer(int zoom)
        {
            EngineLog.Call(nameof(AddMapViewLayer), zoom);
            Geo.AddElement("卫星图片", "MapView " + zoom);
        }

        public void DeleteMapViewLayer()
        {
            EngineLog.Call(nameof(DeleteMapViewLayer));
            Geo.Layers.Remove("卫星图片");
            Geo.Elements.RemoveAll(e => e.Layer == "卫星图片");
        }

        public bool GetLayerSort()
        {
            EngineLog.Call(nameof(GetLayerSort));
            return layerSort;
        }

        public void SetLayerSort(bool sort)
        {
            EngineLog.Call(nameof(SetLayerSort), sort);
            layerSort = sort;
        }

        public void SetViewOperation(ViewOperationKind operation)
        {
            EngineLog.Call(nameof(SetViewOperation), operation);
            ViewOperation = operation;
        }

        // A drawing command runs until it is finished (Esc in the view), when the default tool comes back.
        private void StartCommand(string tool)
        {
            EngineLog.Call(tool);
            ActiveTool = DrawToolType.DrawToolType_Command;
            ViewerCommandStart?.Invoke(ActiveTool);
        }

        internal void FinishCommand()
        {
            DrawToolType tool = ActiveTool;
            EngineLog.Call(nameof(FinishCommand), tool);
            ActiveTool = DrawToolType.DrawToolType_MakeDefault;
            ViewerCommandFinish?.Invoke(tool);
        }

        public void ToolUndo()
        {
            EngineLog.Call(nameof(ToolUndo));
            Geo.Undo(Geo.UndoTexts, Geo.RedoTexts);
            LayerTreeControl.LoadLayerTree();
        }

        public void ToolRedo()
        {
            EngineLog.Call(nameof(ToolRedo));
            Geo.Undo(Geo.RedoTexts, Geo.UndoTexts);
            LayerTreeControl.LoadLayerTree();
        }

        // Each zoom is a step that zoom back goes back over.
        private void Zoom(string tool, int step)
        {
            EngineLog.Call(tool);
            zoomSteps = Math.Max(0, zoomSteps + step);
            ToolStatusChandedEvent?.Invoke("undoView", zoomSteps > 0);
        }

        public void ToolZoomIn() => Zoom(nameof(ToolZoomIn), 1);
        public void ToolZoomOut() => Zoom(nameof(ToolZoomOut), 1);
        public void ToolViewAll() => Zoom(nameof(ToolViewAll), 1);
        public void ToolZoomBack() => Zoom(nameof(ToolZoomBack), -1);

        public void ToolDefault()
        {
            EngineLog.Call(nameof(ToolDefault));
            ActiveTool = DrawToolType.DrawToolType_MakeDefault;
        }

        public void RestoreToolDefault()
        {
            EngineLog.Call(nameof(RestoreToolDefault));
            ActiveTool = DrawToolType.DrawToolType_MakeDefault;
        }

        public void ToolSelect()
        {
            EngineLog.Call(nameof(ToolSelect));
            ActiveTool = DrawToolType.DrawToolType_Select;
        }

        public Task CreateMeshByDataAsync()
        {
            EngineLog.Call(nameof(CreateMeshByDataAsync));
            return Task.CompletedTask;
        }

        public Task CreateMeshByImageAsync()
        {
            EngineLog.Call(nameof(CreateMeshByImageAsync));
            return Task.CompletedTask;
        }

        public void Draw2Image(string fileName, double left, double top, double right, double bottom) => EngineLog.Call(nameof(Draw2Image), fileName, left, top, right, bottom);
        public void Export2Image(string fileName) => EngineLog.Call(nameof(Export2Image), fileName);
        public void Rotation(double x, double y, double angle) => EngineLog.Call(nameof(Rotation), x, y, angle);
        public void GenerateIDWFacies(string csvPath, string borderLayer, double gridInterval, int subBlockCount, int neighbors, double power, bool generateBoundary) => EngineLog.Call(nameof(GenerateIDWFacies), csvPath, borderLayer, gridInterval, subBlockCount, neighbors, power, generateBoundary);
        public void GenerateNNFacies(string csvPath, string borderLayer, double gridInterval, double sigma, int openIter, int closeIter, bool generateBoundary) => EngineLog.Call(nameof(GenerateNNFacies), csvPath, borderLayer, gridInterval, sigma, openIter, closeIter, generateBoundary);
        public void Dispose() => EngineLog.Call(nameof(Dispose), Geo.FileName);

        public void ToolAddCurve() => StartCommand(nameof(ToolAddCurve));
        public void ToolAddPoint() => StartCommand(nameof(ToolAddPoint));
        public void ToolText() => StartCommand(nameof(ToolText));
        public void ToolRectangle() => StartCommand(nameof(ToolRectangle));
        public void ToolEllipse() => StartCommand(nameof(ToolEllipse));
        public void ToolCSGrid() => StartCommand(nameof(ToolCSGrid));
        public void ToolNetGrid() => StartCommand(nameof(ToolNetGrid));
        public void ToolAddProportion() => StartCommand(nameof(ToolAddProportion));
        public void ToolJoinCurve() => StartCommand(nameof(ToolJoinCurve));
        public void ToolBreakCurve() => StartCommand(nameof(ToolBreakCurve));
        public void ToolBreakDirect() => StartCommand(nameof(ToolBreakDirect));
        public void ToolCloseCurve() => StartCommand(nameof(ToolCloseCurve));
        public void ToolExtendCurve() => StartCommand(nameof(ToolExtendCurve));
        public void ToolTrimCurve() => StartCommand(nameof(ToolTrimCurve));
        public void ToolReverseCurve() => StartCommand(nameof(ToolReverseCurve));
        public void ToolMoveCurveName() => StartCommand(nameof(ToolMoveCurveName));
        public void ToolClearPointProperty() => StartCommand(nameof(ToolClearPointProperty));
        public void ToolSetPointProperty() => StartCommand(nameof(ToolSetPointProperty));
        public void ToolClearCurveProperty() => StartCommand(nameof(ToolClearCurveProperty));
        public void ToolAcr() => StartCommand(nameof(ToolAcr));
        public void ToolChord() => StartCommand(nameof(ToolChord));
        public void ToolPie() => StartCommand(nameof(ToolPie));
        public void ToolEquilateral() => StartCommand(nameof(ToolEquilateral));
        public void ToolDrawFractionPoint() => StartCommand(nameof(ToolDrawFractionPoint));
        public void ToolAddCrossPoint() => StartCommand(nameof(ToolAddCrossPoint));
        public void ToolCutOutByRect() => StartCommand(nameof(ToolCutOutByRect));
        public void ToolCutOutByPickup() => StartCommand(nameof(ToolCutOutByPickup));
        public void ToolCutInByPickup() => StartCommand(nameof(ToolCutInByPickup));
        public void ToolCutInByRect() => StartCommand(nameof(ToolCutInByRect));
        public void ToolCurveNameSet() => StartCommand(nameof(ToolCurveNameSet));
        public void ToolSetContourName() => StartCommand(nameof(ToolSetContourName));
        public void ToolCurveName2z() => StartCommand(nameof(ToolCurveName2z));
        public void ToolCurveZ2Name() => StartCommand(nameof(ToolCurveZ2Name));
        public void ToolCurveFindEmptyName() => StartCommand(nameof(ToolCurveFindEmptyName));
        public void ToolCurveZFromSuface() => StartCommand(nameof(ToolCurveZFromSuface));
        public void ToolCurveSmooth() => StartCommand(nameof(ToolCurveSmooth));
        public void ToolShape2Curve() => StartCommand(nameof(ToolShape2Curve));
        public void ToolCurveConnectFill() => StartCommand(nameof(ToolCurveConnectFill));
        public void ToolSolidLink() => StartCommand(nameof(ToolSolidLink));
        public void ToolSolidAuto() => StartCommand(nameof(ToolSolidAuto));
        public void ToolMergeCurve() => StartCommand(nameof(ToolMergeCurve));
        public void ExportDataFile() => EngineLog.Call(nameof(ExportDataFile));
        public void FileSaveToMark() => EngineLog.Call(nameof(FileSaveToMark));
        public void GridGeneraterContour() => EngineLog.Call(nameof(GridGeneraterContour));
        public void ImportDataFile() => EngineLog.Call(nameof(ImportDataFile));
        public void KedGrdGenerateFaciesLines() => EngineLog.Call(nameof(KedGrdGenerateFaciesLines));
        public void PrintDraw() => EngineLog.Call(nameof(PrintDraw));
        public void PropertyZoomIn() => EngineLog.Call(nameof(PropertyZoomIn));
        public void PropertyZoomOut() => EngineLog.Call(nameof(PropertyZoomOut));
        public void ReverseCurveAndMeshZValue() => EngineLog.Call(nameof(ReverseCurveAndMeshZValue));
        public void ReverseCurveName() => EngineLog.Call(nameof(ReverseCurveName));
        public void ShareFile() => EngineLog.Call(nameof(ShareFile));
        public void ToolAlignLeft() => EngineLog.Call(nameof(ToolAlignLeft));
        public void ToolAlignRight() => EngineLog.Call(nameof(ToolAlignRight));
        public void ToolAlignTop() => EngineLog.Call(nameof(ToolAlignTop));
        public void ToolAlignBottom() => EngineLog.Call(nameof(ToolAlignBottom));
        public void ToolAlignCenterV() => EngineLog.Call(nameof(ToolAlignCenterV));
        public void ToolAlignCenterH() => EngineLog.Call(nameof(ToolAlignCenterH));
        public void ToolAutoJoinCurves() => EngineLog.Call(nameof(ToolAutoJoinCurves));
        public void ToolCalibration4() => EngineLog.Call(nameof(ToolCalibration4));
        public void ToolCalibration2() => EngineLog.Call(nameof(ToolCalibration2));
        public void ToolCoordinateChange() => EngineLog.Call(nameof(ToolCoordinateChange));
        public void ToolCoordinateExchange() => EngineLog.Call(nameof(ToolCoordinateExchange));
        public void ToolCopy() => EngineLog.Call(nameof(ToolCopy));
        public void ToolCut() => EngineLog.Call(nameof(ToolCut));
        public void ToolPaste() => EngineLog.Call(nameof(ToolPaste));
        public void ToolCurveDensity() => EngineLog.Call(nameof(ToolCurveDensity));
        public void ToolCurveExtendSetting() => EngineLog.Call(nameof(ToolCurveExtendSetting));
        public void ToolCurveRedundancy() => EngineLog.Call(nameof(ToolCurveRedundancy));
        public void ToolDelaunay() => EngineLog.Call(nameof(ToolDelaunay));
        public void ToolDelaunayConstraint() => EngineLog.Call(nameof(ToolDelaunayConstraint));
        public void ToolDeleteIn() => EngineLog.Call(nameof(ToolDeleteIn));
        public void ToolDeleteNormal() => EngineLog.Call(nameof(ToolDeleteNormal));
        public void ToolDeleteOut() => EngineLog.Call(nameof(ToolDeleteOut));
        public void ToolDisplayScale() => EngineLog.Call(nameof(ToolDisplayScale));
        public void ToolFaultSimply() => EngineLog.Call(nameof(ToolFaultSimply));
        public void ToolFilter() => EngineLog.Call(nameof(ToolFilter));
        public void ToolGridSetZValue() => EngineLog.Call(nameof(ToolGridSetZValue));
        public void ToolGridSmooth() => EngineLog.Call(nameof(ToolGridSmooth));
        public void ToolGridVolumeCalculate() => EngineLog.Call(nameof(ToolGridVolumeCalculate));
        public void ToolImageCutAll() => EngineLog.Call(nameof(ToolImageCutAll));
        public void ToolImageCutPolygon() => EngineLog.Call(nameof(ToolImageCutPolygon));
        public void ToolImageCutRange() => EngineLog.Call(nameof(ToolImageCutRange));
        public void ToolImageCutRangeEx() => EngineLog.Call(nameof(ToolImageCutRangeEx));
        public void ToolImageCutWindow() => EngineLog.Call(nameof(ToolImageCutWindow));
        public void ToolMeasure() => EngineLog.Call(nameof(ToolMeasure));
        public void ToolMirrorH() => EngineLog.Call(nameof(ToolMirrorH));
        public void ToolMirrorV() => EngineLog.Call(nameof(ToolMirrorV));
        public void ToolOrderTop() => EngineLog.Call(nameof(ToolOrderTop));
        public void ToolOrderBottom() => EngineLog.Call(nameof(ToolOrderBottom));
        public void ToolOrderUp() => EngineLog.Call(nameof(ToolOrderUp));
        public void ToolOrderDown() => EngineLog.Call(nameof(ToolOrderDown));
        public void ToolProjectionChange() => EngineLog.Call(nameof(ToolProjectionChange));
        public void ToolSetProjection() => EngineLog.Call(nameof(ToolSetProjection));
        public void ToolRedraw() => EngineLog.Call(nameof(ToolRedraw));
        public void ToolRestore() => EngineLog.Call(nameof(ToolRestore));
        public void ToolSetBKGridSize() => EngineLog.Call(nameof(ToolSetBKGridSize));
        public void ToolSetCurveProperty() => EngineLog.Call(nameof(ToolSetCurveProperty));
        public void ToolSimplify() => EngineLog.Call(nameof(ToolSimplify));
        public void ToolVoronoi() => EngineLog.Call(nameof(ToolVoronoi));
        public void ToolVoronoi2() => EngineLog.Call(nameof(ToolVoronoi2));
        public void ToolWellGroup() => EngineLog.Call(nameof(ToolWellGroup));
        public void ToolZColor() => EngineLog.Call(nameof(ToolZColor));
        public void ToolAntiAlias(bool enable) => EngineLog.Call(nameof(ToolAntiAlias), enable);
        public void ToolCrossEnable(bool enable) => EngineLog.Call(nameof(ToolCrossEnable), enable);
        public void ToolCurveConnect(bool enable) => EngineLog.Call(nameof(ToolCurveConnect), enable);
        public void ToolEnableHighLight(bool enable) => EngineLog.Call(nameof(ToolEnableHighLight), enable);
        public void ToolFind(bool enable) => EngineLog.Call(nameof(ToolFind), enable);
        public void ToolGridEnablePack(bool enable) => EngineLog.Call(nameof(ToolGridEnablePack), enable);
        public void DisplayBackgroundGrid(bool enable) => EngineLog.Call(nameof(DisplayBackgroundGrid), enable);
        public void SetMapViewState(bool enable) => EngineLog.Call(nameof(SetMapViewState), enable);
    }

    public partial class FrmRotation : Form
    {
        public FrmRotation()
        {
            Text = "旋转";
            global::UCDraw.FormParts.AddOkCancel(this);
        }

        public Parameter RotationParameter { get; } = new Parameter();

        public partial class Parameter
        {
            public PointF Origin { get; set; }
            public double Angle { get; set; }
        }
    }
}

namespace GeoSigma.UCDraw.UC
{
    public delegate void GriddingEventHandler(object sender, string filePath);

    public delegate void ImportEventHandler(object sender);

    public partial class PanelGraph : UserControl
    {
        public event CancelEventHandler BeforeGridding;
        public event GriddingEventHandler GriddingStarted;
        public event GriddingEventHandler GriddingFinished;
        public event ImportEventHandler ImportStarted;
        public event ImportEventHandler ImportFinished;

        public string DataPath { get; private set; }
        public List<double[]> Points { get; } = new List<double[]>();
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public bool ImportXyz(string path)
        {
            EngineLog.Call(nameof(ImportXyz), path);
            string[] files = Directory.Exists(path) ? Directory.GetFiles(path).OrderBy(f => f).ToArray()
                : File.Exists(path) ? new[] { path } : null;
            if (files == null)
            {
                return false;
            }
            ImportStarted?.Invoke(this);
            DataPath = path;
            Points.Clear();
            foreach (string line in files.SelectMany(File.ReadAllLines))
            {
                double[] xyz = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(t => double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? (double?)v : null)
                    .Where(v => v.HasValue).Select(v => v.Value).Take(3).ToArray();
                if (xyz.Length == 3)
                {
                    Points.Add(xyz);
                }
            }
            ImportFinished?.Invoke(this);
            return true;
        }

        public bool RunGridding(string outputFile)
        {
            EngineLog.Call(nameof(RunGridding), outputFile, Points.Count + " points",
                string.Join(" ", Parameters.Select(p => p.Key + "=" + p.Value)));
            if (Points.Count == 0)
            {
                return false;
            }
            var cancel = new CancelEventArgs();
            BeforeGridding?.Invoke(this, cancel);
            if (cancel.Cancel)
            {
                return false;
            }
            GriddingStarted?.Invoke(this, outputFile);
            var lines = new List<string> { "Layer M 散点" };
            lines.AddRange(Points.Select(p => string.Format(CultureInfo.InvariantCulture, "Point {0} {1} {2}", p[0], p[1], p[2])));
            lines.Add("Layer M 网格");
            lines.Add(string.Format(CultureInfo.InvariantCulture, "Mesh {0} {1} {2} {3} {4} {5} ",
                Points.Min(p => p[0]), Points.Min(p => p[1]), Points.Max(p => p[0]), Points.Max(p => p[1]),
                Points.Min(p => p[2]), Points.Max(p => p[2])) + string.Join(" ", Parameters.Select(p => p.Key + "=" + p.Value)));
            File.WriteAllLines(outputFile, lines);
            GriddingFinished?.Invoke(this, outputFile);
            return true;
        }
    }

    public partial class FaultEditForm : Form
    {
        public FaultEditForm(MainView view)
        {
            EngineLog.Call(nameof(FaultEditForm), view.FileFullName);
            Text = "断层编辑";
        }
    }

    public partial class MineralRights : Form
    {
        public MineralRights(MainView view, GeoSigmaXY geo)
        {
            EngineLog.Call(nameof(MineralRights), view.FileFullName);
            Text = "矿权";
        }
    }
}

namespace GeoSigma.UCDraw.Tool
{
    public static partial class TreeViewHelper
    {
        public static IEnumerable<TreeNode> TraverseTreeView(this TreeView treeView)
        {
            var nodes = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes)
            {
                nodes.Add(node);
                nodes.AddRange(TraverseTreeNode(node));
            }
            return nodes;
        }

        public static List<TreeNode> TraverseTreeNode(TreeNode node)
        {
            var nodes = new List<TreeNode>();
            foreach (TreeNode child in node.Nodes)
            {
                nodes.Add(child);
                nodes.AddRange(TraverseTreeNode(child));
            }
            return nodes;
        }
    }
}

namespace GeoSigma.UCDraw.Layer
{
    public static class LayerNamespaceMarker
    {
    }
}

namespace GeoSigma.UCDraw.Command
{
    public static class CommandNamespaceMarker
    {
    }
}

namespace GeoSigma.UCDraw.KED
{
    public static class KedNamespaceMarker
    {
    }
}

namespace GeoSigma.UCDraw.UnsampleController
{
    public static class UnsampleControllerNamespaceMarker
    {
    }
}
