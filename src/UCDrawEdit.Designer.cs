namespace IxnoNia
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.ComponentModel;
	using DrawerUtil;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;

	using DevExpress.XtraBars.Docking;



	using GSDraw;
	using DevExpress.LookAndFeel;
	using GeoSigma.UCDraw;
	using UCDraw;
	using DevExpress.XtraGrid;
	using DevExpress.Utils.Menu;


	using SymbolLibInterface;
	using GeoSigma.UCDraw.UC;
	using System.Drawing.Imaging;

	public partial class UCDrawEdit : DevExpress.XtraEditors.XtraUserControl
	{
		private DockPanel layerPanel;
		private DockPanel propertyPanel;
		private DockPanel createMapPanel;
		private DockPanel statisticPanel;
		private RibbonStatusBar drawerStatusBar;
		private bool batchSetZColorFlag = false;
		BarManager bmDrawer;
		string layoutFilePath;
		private Bar barDrawerBase;
		private Bar barCurveProcess;
		private Bar barBatchOperate;

		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlRight;
		List<BarButtonItem> drawerBarItems = new List<BarButtonItem>();
		List<BarButtonItem> curveProcessItems = new List<BarButtonItem>();
		private List<BarItem> batchOperateItems = new List<BarItem>();
		List<BarButtonItem> mainBarItems = new List<BarButtonItem>();

		private AI.Views.MainWindow mainWindow;

		private GeoSigma.UCDraw.UC.FaultEditForm faultEditForm;
		private GeoSigma.UCDraw.UC.MineralRights mineralRightsForm;
		static bool hasProcessDebug = false;

		public MainView DrawerView
		{
			get => mainView;
		}
		public UCDraw.LayerTree LayerControl { get; set; }
		public UCDraw.PanelProperty PropertyControl { get; set; }
		public GeoSigma.UCDraw.UC.PanelGraph GraphControl { get { return panelGraph; } }
		public DevExpress.XtraEditors.PanelControl StatisticControl { get ; set; }

		private DevExpress.XtraBars.BarButtonItem btnSelectMain;
		private DevExpress.XtraBars.BarButtonItem btnPaste;
		private DevExpress.XtraBars.BarButtonItem btnCut;
		private DevExpress.XtraBars.BarButtonItem btnCopy;
		private DevExpress.XtraBars.BarButtonItem btnDeleteMain;
		private DevExpress.XtraBars.BarButtonItem barButtonItem12;
		private DevExpress.XtraBars.BarButtonItem barButtonItem13;
		private DevExpress.XtraBars.BarButtonItem barButtonItem14;
		private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
		private DevExpress.XtraBars.BarStaticItem statusXY;
private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar1;
		private DevExpress.XtraBars.BarButtonItem barButtonItem15;
		private DevExpress.XtraBars.BarButtonItem barButtonItem17;
		private DevExpress.XtraBars.BarButtonItem barButtonItem18;
		private DevExpress.XtraBars.BarButtonItem barButtonItem19;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
		private DevExpress.XtraBars.BarButtonItem btnZoomAll;
		private DevExpress.XtraBars.BarButtonItem btnZoomBack;
		private DevExpress.XtraBars.BarButtonItem btnRefresh;
		private DevExpress.XtraBars.BarButtonItem btnZoomIn;
		private DevExpress.XtraBars.BarButtonItem btnZoomOut;
		private DevExpress.XtraBars.BarButtonItem btnZoomPan;
		private DevExpress.XtraBars.BarButtonItem btnZoomWindow;

		private DevExpress.XtraBars.BarButtonItem btnShowCross;
		private DevExpress.XtraBars.BarButtonItem btnHighLight;
		private DevExpress.XtraBars.BarButtonItem btnToolDefault;
		private DevExpress.XtraBars.BarButtonItem btnToolSelect;
		private DevExpress.XtraBars.BarButtonItem btnDrawCurve;
		private DevExpress.XtraBars.BarButtonItem btnDrawPoint;
		private DevExpress.XtraBars.BarButtonItem btnDrawText;
		private DevExpress.XtraBars.BarButtonItem btnDrawRectangle;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgDrawElement;
		private DevExpress.XtraBars.BarButtonItem btnDrawNetFrame;
		private DevExpress.XtraBars.BarButtonItem btnDrawNetGrid;
		private DevExpress.XtraBars.BarButtonItem btnDrawProportion;
		private DevExpress.XtraBars.BarButtonItem btnDrawCrossPointMain;
		private DevExpress.XtraBars.BarButtonItem btnDrawEllipse;
		private DevExpress.XtraBars.BarButtonItem btnSearchMain;
		private DevExpress.XtraBars.PopupMenu ppmFind;
		private DevExpress.XtraBars.BarButtonItem btnFind;
		private DevExpress.XtraBars.BarButtonItem btnReplace;
		private DevExpress.XtraBars.BarButtonItem btnFilter;
		private DevExpress.XtraBars.BarButtonItem btnCurveBreakMain;
		private DevExpress.XtraBars.BarButtonItem btnCurveJoin;
		private DevExpress.XtraBars.BarButtonItem btnCurveClose;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCurveOperate;
		private DevExpress.XtraBars.BarButtonItem btnCurveReverse;
		private DevExpress.XtraBars.BarButtonItem btnCurveExtend;
		private DevExpress.XtraBars.BarButtonItem btnCurveNameMove;
		private DevExpress.XtraBars.BarButtonItem btnCurveNameMain;
		private DevExpress.XtraBars.BarButtonItem btnGridGenerateContour;
		private DevExpress.XtraBars.BarButtonItem btnGridSmooth;
		private DevExpress.XtraBars.BarButtonItem btnGridSetZValue;
		private DevExpress.XtraBars.BarButtonItem btnContourGenerateGrid;
		private DevExpress.XtraBars.PopupMenu ppmGenerateGrid;
		private DevExpress.XtraBars.BarButtonItem bbtnDataGenerateGrid;
		private DevExpress.XtraBars.BarButtonItem bbtnImageGenerateGrid;
		private DevExpress.XtraBars.BarButtonItem btnGridVolume;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
		private DevExpress.XtraBars.BarButtonItem btnPropertyZoomIn;
		private DevExpress.XtraBars.BarButtonItem btnPropertyZoomOut;
		private DevExpress.XtraBars.BarButtonItem btnElementPropertyMain;

		private DevExpress.XtraBars.BarButtonItem btnOrderTop;
		private DevExpress.XtraBars.BarButtonItem btnOrderBottom;
		private DevExpress.XtraBars.BarButtonItem btnOrderUp;
		private DevExpress.XtraBars.BarButtonItem btnOrderDown;


		private DevExpress.XtraBars.BarButtonGroup barButtonGroup1 = new DevExpress.XtraBars.BarButtonGroup();
		private DevExpress.XtraBars.BarButtonGroup barButtonGroup6 = new DevExpress.XtraBars.BarButtonGroup();
		private DevExpress.XtraBars.BarButtonItem btnAlignMain;
		private DevExpress.XtraBars.BarButtonItem barButtonItem80;
		private DevExpress.XtraBars.BarButtonItem btnCutInMain;
		private DevExpress.XtraBars.BarButtonItem btnCutOutMain;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgSetting;
		private DevExpress.XtraBars.BarButtonItem btnBKGrid;
		private DevExpress.XtraBars.BarButtonItem btnProjection;
		private DevExpress.XtraBars.BarButtonItem btnProjectionChange;
		private DevExpress.XtraBars.BarButtonItem btnImport;
		private DevExpress.XtraBars.BarButtonItem btnExport;
		private DevExpress.XtraBars.BarButtonItem btnTakeDataMain;
		private DevExpress.XtraBars.BarButtonItem btnMergeFile;
		private DevExpress.XtraBars.BarButtonItem btnAddMapLayer;

		private DevExpress.XtraBars.BarButtonItem bbtnPlaneFigure;
		private DevExpress.XtraBars.BarButtonItem bbtnWellFigure;
		private DevExpress.XtraBars.BarButtonItem bbtnSectionFigure;
		private BarButtonItem barButtonItem7;
		private DevExpress.XtraBars.BarButtonItem btnRedo;
		private DevExpress.XtraBars.BarButtonItem btnDrawShape;
		private BarButtonItem btnCurveTrim;
		private BarButtonItem btnDelete;
		private BarButtonItem btnDeleteInRegion;
		private BarButtonItem btnDeleteOutRegion;
		private PopupMenu ppmDelete;
		private PopupMenu ppmElementProperty;
		private BarButtonItem btnSelectAll;
		private BarButtonItem btnSelectAllCurve;
		private BarButtonItem btnSelectAllPoint;
		private PopupMenu ppmSelect;
		private BarButtonItem btnClearPointProperty;
		private BarButtonItem btnSetPointPropert;
		private BarButtonItem btnClearCurveProperty;
		private BarButtonItem btnSetCurveProperty;
		private BarButtonItem btnSetXyzClore;
		private PopupMenu ppmAlign;
		private BarButtonItem btnAlignLeft;
		private BarButtonItem btnAlignRight;
		private BarButtonItem btnAlignTop;
		private BarButtonItem btnAlignBottom;
		private BarButtonItem btnAlignCenter;
		private BarButtonItem btnAlignMiddle;
		private BarButtonItem btnMirrorH;
		private BarButtonItem btnMirrorV;
		private BarButtonItem btnCoordinateCalculate;
		private BarButtonItem btnCoordinateExchange;
		private PopupMenu ppmCoodinate;
		private BarButtonItem btnImageCutMain;
		private BarButtonItem btnImageCutRectangle;
		private BarButtonItem btnImageCutAll;
		private BarButtonItem btnImageCutWindow;
		private PopupMenu ppmImageCut;

		private PopupMenu ppmTakeData;
		private BarButtonItem btnTakeDisplay;
		private BarButtonItem btnTakeSelected;
		private BarButtonItem btnTakePoints;
		private BarButtonItem btnTakeCurves;
		private BarButtonItem btnTakeFilled;
		private BarButtonItem btnTakeTexts;
		private BarButtonItem btnTakePurerCurves;
		private BarButtonItem btnTake2Xyz;

		private BarButtonItem btnTake2Symbol;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgFile;
		private BarButtonItem btnSave;
		private BarButtonItem btnSaveAs;
		private PopupMenu ppmSave;
		private PopupMenu ppmGridSize;
		private BarButtonItem btnBkGridSize;
		private BarButtonItem btnDrawArc;
		private BarButtonItem btnDrawChord;
		private BarButtonItem btnDrawFan;
		private BarButtonItem btnDrawPentagon;
		private PopupMenu ppmArc;
		private PopupMenu ppmCrossPoint;
		private BarButtonItem btnDrawFractionPoint;
		private BarButtonItem btnDrawCrossPoint;
		private PopupMenu ppmCutOuter;
		private BarButtonItem btnCutOutRectangle;
		private BarButtonItem btnCutOutPick;
		private BarButtonItem btnCutInRectangle;
		private BarButtonItem btnCutInPickup;
		private PopupMenu ppmCutIn;
		private PopupMenu ppmCurveName;
		private BarButtonItem btnCurveNameSet;
		private BarButtonItem btnCurveName2Z;
		private BarButtonItem btnCurveNameFromZ;
		private BarButtonItem btnCurveNameFindEmpty;
		private BarButtonItem btnCurveExtendSetting;
		private PopupMenu ppmCurveExtend;
		private BarButtonItem btnCoordinateAdjust4Point;
		private BarButtonItem btnCoordinateAdjust2Point;
		private BarButtonItem bbtnMeshPack;
		private BarButtonItem bbtnMeshPackForce;
		private BarEditItem bdtFaultLayer;
		private RepositoryItemPopupContainerEdit ppcEditorMeshPack;
		private BarEditItem barEditItem2;
		private RepositoryItemPopupGalleryEdit repositoryItemPopupGalleryEdit1;
		private PopupMenu ppmMeshPack;
		private RepositoryItemBreadCrumbEdit repositoryItemBreadCrumbEdit1;
		private PopupContainerControl ppcMeshPack;
		private System.Windows.Forms.TreeView trvLayer;
		private ToolTipController tpcMain;
		private BarEditItem bdtBorderLayer;
		private BarButtonItem btnContourNameSet;
		private BarButtonItem btnAntiAlias;
		private BarButtonItem btnUndo;
		private BarButtonItem btnDisplayScale;
		public DevExpress.XtraBars.Ribbon.RibbonControl ribbonMain;
		private BarCheckItem barCheckItem1;
		private BarCheckItem bckiPanelStatistic;
		private BarCheckItem bckiPanelProperty;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rgpViews;
		private DockManager dockManager1;
		private DockPanel dcpStatistic;
		private ControlContainer dockPanel2_Container;
		private DockPanel dcpLayer;
		private ControlContainer dockPanel1_Container;

		private BarButtonItem btnCurveProcessMain;
		public BarButtonItem btnSaveMain;
		private PopupMenu ppmCutBreak;
		private BarButtonItem btnCurveBreak;
		private BarButtonItem btnCurveCut;


		private BarButtonItem bbtnCurveNodeInsert;
		private BarButtonItem bbtnCurveNodeRedundant;
		private BarButtonItem bbtnCurveSmooth;
		private BarButtonItem bbtnShape2Curve;
		private PopupMenu ppmCurveProcess;
		private BarButtonItem btnExportImg;
		private BarCheckItem barCheckItem2;
		private BarToggleSwitchItem barToggleSwitchItem1;
		private BarEditItem barEditItem1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private BarButtonItem bbtnSurfaceCurveZ;
		private BarButtonItem btnImageCutEx;
		DockPanel dcpProperty;
		ControlContainer controlContainer1;
		private BarButtonItem bbtnVoronoi;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCustom;
		private BarButtonItem DelaunayButton;
		private BarButtonItem SimplifyButton;
		private BarButtonItem btnImageCutPolygon;
		private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
		private BarButtonItem btnCurveFill;
		private PopupMenu ppmFillRegion;
		private BarButtonItem btnIntersectRegionFill;
		private BarButtonItem btnAutoRegionFill;
		private BarSubItem barSubItem1;
		private BarButtonItem btnLinkRegionFill;
		private PopupMenu ppmCustom;
		private BarButtonItem bbtnCustom;
		private BarCheckItem bckiPanelLayer;
		private BarButtonItem bbtnGridProgress;
		private BarEditItem btiGridContourLayer;
		private BarEditItem bdiGridFaultLayer;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
		private PopupMenu ppmGridEditorLayer;
		private BarEditItem btiGridControlPointLayer;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
		private BarButtonItem btiWellGroup;
		private BarButtonGroup barButtonGroup2;
		private BarButtonItem btnSymbolManager;
		private BarButtonItem bbtnFaultBroaden;
		private PanelControl panelControl1;
		private SimpleButton btnPopCancel;
		private SimpleButton btnPopOK;
		private BrightIdeasSoftware.ColumnButtonRenderer columnButtonRenderer1;
		private BarButtonItem MergeCurve;
		private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup7;
		private DevExpress.XtraBars.BarButtonItem bbtnReverseZ;
		private DevExpress.XtraBars.BarButtonItem btnDeleteDuplicate;
		private BarButtonItem barButtonItemShowVtk;
		private DevExpress.XtraBars.BarButtonItem bbtnFaultSimplyfy;
		private DevExpress.XtraBars.BarButtonItem bbtnJoinCurves;
		private PopupMenu ppm3dShow;
		private BarEditItem btiDigEmptyLayer;
		private BarEditItem btiWellLayer;
		private RepositoryItemPopupContainerEdit ppc3dLayerEdit;
		private BarEditItem btiBorderControlLayer;
		private BarButtonItem barButtonItem1;
		private PopupMenu ppmMergeCurve;
		private BarButtonItem bbtnCurveCaculate;
		private BarButtonItem bbtnPolygonConnect;
		private BarButtonItem bbtnOutline;
		private BarButtonItem barButtonItem4;
		private BarEditItem btnOtherLineLayer;
		private RepositoryItemTextEdit repositoryItemTextEdit1;
		private PopupMenu popupDisplay;
		private BarButtonItem DisplayScale;
		private BarButtonItem WindowSync;
		private BarButtonItem ProjectionSettings;
		private BarButtonItem ProjectionConvert;
		private PopupMenu popupProjection;
		private DevExpress.XtraBars.Docking.DockPanel panelContainer1;
		private DevExpress.XtraBars.Docking.DockPanel dcpCreate;
		private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
		private BarCheckItem barSnapItem;
		private BarButtonItem btnRotation;
		private BarLinkContainerItem barLinkContainerItem1;
		private BrightIdeasSoftware.CheckStateRenderer checkStateRenderer1;
		public DevExpress.XtraBars.BarButtonItem btnPrintMap;
		private PopupMenu ppmDelaunay;
		private BarButtonItem btnDelaunaySimple;
		private BarButtonItem btnDelaunayConstraint;
		private BarButtonItem bbtnVoronoi1;
		private BarButtonItem bbtnVoronoi2;
		private PopupMenu ppmVoronoi;
		private PopupMenu popupMenu1;
		private PopupControlContainer popupControlContainer1;
		private DevExpress.XtraEditors.ListBoxControl listBoxControl1;
		private BarButtonItem KEDButtonItem;
		private BarButtonItem bttonFacies;
		private BarButtonItem bttonKedFaciesLine;
		private PopupMenu ppmKEDGridEditorLayer;
		private BarEditItem btiKedGridControlPointLayer;
		private BarEditItem btnKedOtherLineLayer;
		private DevExpress.XtraBars.BarButtonItem bbtnMineralRights;
		private BarButtonItem btnMask;
		private BarButtonItem btnShareFile;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ribbonMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
			this.btnSaveMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnSave = new DevExpress.XtraBars.BarButtonItem();
			this.btnSaveAs = new DevExpress.XtraBars.BarButtonItem();
			this.btnImport = new DevExpress.XtraBars.BarButtonItem();
			this.btnExport = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeDataMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeDisplay = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeSelected = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakePoints = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeCurves = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeFilled = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakeTexts = new DevExpress.XtraBars.BarButtonItem();
			this.btnTakePurerCurves = new DevExpress.XtraBars.BarButtonItem();
			this.btnTake2Xyz = new DevExpress.XtraBars.BarButtonItem();
			this.btnTake2Symbol = new DevExpress.XtraBars.BarButtonItem();
			this.btnMergeFile = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnPlaneFigure = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnWellFigure = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnSectionFigure = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrintMap = new DevExpress.XtraBars.BarButtonItem();
			this.btnExportImg = new DevExpress.XtraBars.BarButtonItem();
			this.btnShareFile = new DevExpress.XtraBars.BarButtonItem();
			this.btnUndo = new DevExpress.XtraBars.BarButtonItem();
			this.btnRedo = new DevExpress.XtraBars.BarButtonItem();
			this.btnCopy = new DevExpress.XtraBars.BarButtonItem();
			this.btnCut = new DevExpress.XtraBars.BarButtonItem();
			this.btnPaste = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteInRegion = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteOutRegion = new DevExpress.XtraBars.BarButtonItem();
			this.btnDeleteDuplicate = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectAllCurve = new DevExpress.XtraBars.BarButtonItem();
			this.btnSelectAllPoint = new DevExpress.XtraBars.BarButtonItem();
			this.btnSearchMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnFind = new DevExpress.XtraBars.BarButtonItem();
			this.btnReplace = new DevExpress.XtraBars.BarButtonItem();
			this.btnFilter = new DevExpress.XtraBars.BarButtonItem();
			this.btnOrderTop = new DevExpress.XtraBars.BarButtonItem();
			this.btnOrderBottom = new DevExpress.XtraBars.BarButtonItem();
			this.btnOrderUp = new DevExpress.XtraBars.BarButtonItem();
			this.btnOrderDown = new DevExpress.XtraBars.BarButtonItem();
			this.btnElementPropertyMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnClearPointProperty = new DevExpress.XtraBars.BarButtonItem();
			this.btnSetPointPropert = new DevExpress.XtraBars.BarButtonItem();
			this.btnClearCurveProperty = new DevExpress.XtraBars.BarButtonItem();
			this.btnSetCurveProperty = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignLeft = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignRight = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignTop = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignBottom = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignMiddle = new DevExpress.XtraBars.BarButtonItem();
			this.btnAlignCenter = new DevExpress.XtraBars.BarButtonItem();
			this.btnMirrorH = new DevExpress.XtraBars.BarButtonItem();
			this.btnMirrorV = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem80 = new DevExpress.XtraBars.BarButtonItem();
			this.btnCoordinateCalculate = new DevExpress.XtraBars.BarButtonItem();
			this.btnCoordinateExchange = new DevExpress.XtraBars.BarButtonItem();
			this.btnCoordinateAdjust4Point = new DevExpress.XtraBars.BarButtonItem();
			this.btnCoordinateAdjust2Point = new DevExpress.XtraBars.BarButtonItem();
			this.btnRotation = new DevExpress.XtraBars.BarButtonItem();
			this.btnPropertyZoomIn = new DevExpress.XtraBars.BarButtonItem();
			this.btnPropertyZoomOut = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomIn = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomOut = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomWindow = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomPan = new DevExpress.XtraBars.BarButtonItem();
			this.btnZoomBack = new DevExpress.XtraBars.BarButtonItem();
			this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.btnToolDefault = new DevExpress.XtraBars.BarButtonItem();
			this.btnToolSelect = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawCurve = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawPoint = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawText = new DevExpress.XtraBars.BarButtonItem();
			this.btiWellGroup = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawShape = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawRectangle = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawEllipse = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawArc = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawChord = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawFan = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawPentagon = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawNetFrame = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawNetGrid = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawProportion = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawCrossPointMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawCrossPoint = new DevExpress.XtraBars.BarButtonItem();
			this.btnDrawFractionPoint = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveJoin = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveClose = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveReverse = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveTrim = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveBreakMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveBreak = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveCut = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveExtend = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveExtendSetting = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveNameMove = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveProcessMain = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnCurveNodeInsert = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnCurveNodeRedundant = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnCurveSmooth = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnShape2Curve = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnSurfaceCurveZ = new DevExpress.XtraBars.BarButtonItem();
			this.SimplifyButton = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveFill = new DevExpress.XtraBars.BarButtonItem();
			this.btnIntersectRegionFill = new DevExpress.XtraBars.BarButtonItem();
			this.btnLinkRegionFill = new DevExpress.XtraBars.BarButtonItem();
			this.btnAutoRegionFill = new DevExpress.XtraBars.BarButtonItem();
			this.MergeCurve = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnCurveCaculate = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnPolygonConnect = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnJoinCurves = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnFaultBroaden = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnFaultSimplyfy = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveNameMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveNameSet = new DevExpress.XtraBars.BarButtonItem();
			this.btnContourNameSet = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveName2Z = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveNameFromZ = new DevExpress.XtraBars.BarButtonItem();
			this.btnCurveNameFindEmpty = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutOutMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutOutRectangle = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutOutPick = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutInMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutInRectangle = new DevExpress.XtraBars.BarButtonItem();
			this.btnCutInPickup = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutMain = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutRectangle = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutEx = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutAll = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutWindow = new DevExpress.XtraBars.BarButtonItem();
			this.btnImageCutPolygon = new DevExpress.XtraBars.BarButtonItem();
			this.btnContourGenerateGrid = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnDataGenerateGrid = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnImageGenerateGrid = new DevExpress.XtraBars.BarButtonItem();
			this.btnGridGenerateContour = new DevExpress.XtraBars.BarButtonItem();
			this.btnGridSmooth = new DevExpress.XtraBars.BarButtonItem();
			this.btnGridSetZValue = new DevExpress.XtraBars.BarButtonItem();
			this.btnGridVolume = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnMeshPack = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnMeshPackForce = new DevExpress.XtraBars.BarButtonItem();
			this.bdtFaultLayer = new DevExpress.XtraBars.BarEditItem();
			this.bdtBorderLayer = new DevExpress.XtraBars.BarEditItem();
			this.DelaunayButton = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelaunaySimple = new DevExpress.XtraBars.BarButtonItem();
			this.btnDelaunayConstraint = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnVoronoi = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnVoronoi1 = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnVoronoi2 = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnGridProgress = new DevExpress.XtraBars.BarButtonItem();
			this.btiGridContourLayer = new DevExpress.XtraBars.BarEditItem();
			this.bdiGridFaultLayer = new DevExpress.XtraBars.BarEditItem();
			this.btiGridControlPointLayer = new DevExpress.XtraBars.BarEditItem();
			this.btnOtherLineLayer = new DevExpress.XtraBars.BarEditItem();
			this.KEDButtonItem = new DevExpress.XtraBars.BarButtonItem();
			this.btiKedGridControlPointLayer = new DevExpress.XtraBars.BarEditItem();
			this.btnKedOtherLineLayer = new DevExpress.XtraBars.BarEditItem();
			this.bttonFacies = new DevExpress.XtraBars.BarButtonItem();
			this.bttonKedFaciesLine = new DevExpress.XtraBars.BarButtonItem();
			this.btnSetXyzClore = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnReverseZ = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemShowVtk = new DevExpress.XtraBars.BarButtonItem();
			this.btiDigEmptyLayer = new DevExpress.XtraBars.BarEditItem();
			this.btiBorderControlLayer = new DevExpress.XtraBars.BarEditItem();
			this.btiWellLayer = new DevExpress.XtraBars.BarEditItem();
			this.btnAddMapLayer = new DevExpress.XtraBars.BarButtonItem();
			this.btnMask = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnOutline = new DevExpress.XtraBars.BarButtonItem();
			this.bbtnMineralRights = new DevExpress.XtraBars.BarButtonItem();
			this.btnSymbolManager = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
			this.btnShowCross = new DevExpress.XtraBars.BarButtonItem();
			this.btnHighLight = new DevExpress.XtraBars.BarButtonItem();
			this.btnBKGrid = new DevExpress.XtraBars.BarButtonItem();
			this.btnBkGridSize = new DevExpress.XtraBars.BarButtonItem();
			this.btnAntiAlias = new DevExpress.XtraBars.BarButtonItem();
			this.barSnapItem = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
			this.DisplayScale = new DevExpress.XtraBars.BarButtonItem();
			this.WindowSync = new DevExpress.XtraBars.BarButtonItem();
			this.btnDisplayScale = new DevExpress.XtraBars.BarButtonItem();
			this.btnProjection = new DevExpress.XtraBars.BarButtonItem();
			this.ProjectionSettings = new DevExpress.XtraBars.BarButtonItem();
			this.ProjectionConvert = new DevExpress.XtraBars.BarButtonItem();
			this.btnProjectionChange = new DevExpress.XtraBars.BarButtonItem();
			this.bckiPanelLayer = new DevExpress.XtraBars.BarCheckItem();
			this.bckiPanelProperty = new DevExpress.XtraBars.BarCheckItem();
			this.bckiPanelStatistic = new DevExpress.XtraBars.BarCheckItem();
			this.statusXY = new DevExpress.XtraBars.BarStaticItem();
			this.bbtnCustom = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem12 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem13 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem14 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem15 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem19 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonGroup2 = new DevExpress.XtraBars.BarButtonGroup();
			this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
			this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
			this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barToggleSwitchItem1 = new DevExpress.XtraBars.BarToggleSwitchItem();
			this.barLinkContainerItem1 = new DevExpress.XtraBars.BarLinkContainerItem();
			this.ppcEditorMeshPack = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.ppc3dLayerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repositoryItemPopupContainerEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
			this.repositoryItemPopupGalleryEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupGalleryEdit();
			this.repositoryItemBreadCrumbEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemBreadCrumbEdit();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
			this.rpgFile = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgDrawElement = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgCurveOperate = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonPageGroup7 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgSetting = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rgpViews = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.rpgCustom = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
			this.ribbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
			this.ppmSave = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmTakeData = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmDelete = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmSelect = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmFind = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmElementProperty = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmAlign = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCoodinate = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmArc = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCrossPoint = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCutBreak = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCurveExtend = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCurveProcess = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmFillRegion = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmMergeCurve = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCurveName = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCutOuter = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCutIn = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmImageCut = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmGenerateGrid = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmMeshPack = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmDelaunay = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmVoronoi = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmGridEditorLayer = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmKEDGridEditorLayer = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppm3dShow = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmGridSize = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupDisplay = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupProjection = new DevExpress.XtraBars.PopupMenu(this.components);
			this.ppmCustom = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
			this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
			this.ppcMeshPack = new DevExpress.XtraEditors.PopupContainerControl();
			this.trvLayer = new System.Windows.Forms.TreeView();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnPopOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnPopCancel = new DevExpress.XtraEditors.SimpleButton();
			this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.dcpLayer = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
			this.dcpProperty = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.dcpCreate = new DevExpress.XtraBars.Docking.DockPanel();
			this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
			this.dcpStatistic = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager();
			this.columnButtonRenderer1 = new BrightIdeasSoftware.ColumnButtonRenderer();
			this.checkStateRenderer1 = new BrightIdeasSoftware.CheckStateRenderer();
			((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppcEditorMeshPack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppc3dLayerEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupGalleryEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemBreadCrumbEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmSave)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmTakeData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmSelect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmFind)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmElementProperty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmAlign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCoodinate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmArc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCrossPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutBreak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveExtend)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmFillRegion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmMergeCurve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutOuter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutIn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmImageCut)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGenerateGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmMeshPack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmDelaunay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmVoronoi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGridEditorLayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmKEDGridEditorLayer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppm3dShow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGridSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupDisplay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupProjection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCustom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ppcMeshPack)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.popupControlContainer1.SuspendLayout();
			this.ppcMeshPack.SuspendLayout();
			this.panelControl1.SuspendLayout();
			this.dcpLayer.SuspendLayout();
			this.dockPanel1_Container.SuspendLayout();
			this.panelContainer1.SuspendLayout();
			this.dcpProperty.SuspendLayout();
			this.controlContainer1.SuspendLayout();
			this.dcpCreate.SuspendLayout();
			this.controlContainer2.SuspendLayout();
			this.dcpStatistic.SuspendLayout();
			this.dockPanel2_Container.SuspendLayout();
			this.SuspendLayout();
			// 
			// ribbonMain
			// 
			this.ribbonMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.ribbonMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnSaveMain,
			this.btnSave,
			this.btnSaveAs,
			this.btnImport,
			this.btnExport,
			this.btnTakeDataMain,
			this.btnTakeDisplay,
			this.btnTakeSelected,
			this.btnTakePoints,
			this.btnTakeCurves,
			this.btnTakeFilled,
			this.btnTakeTexts,
			this.btnTakePurerCurves,
			this.btnTake2Xyz,
			this.btnTake2Symbol,
			this.btnMergeFile,
			this.bbtnPlaneFigure,
			this.bbtnWellFigure,
			this.bbtnSectionFigure,
			this.btnPrintMap,
			this.btnExportImg,
			this.btnShareFile,
			this.btnUndo,
			this.btnRedo,
			this.btnCopy,
			this.btnCut,
			this.btnPaste,
			this.btnDeleteMain,
			this.btnDelete,
			this.btnDeleteInRegion,
			this.btnDeleteOutRegion,
			this.btnDeleteDuplicate,
			this.btnSelectMain,
			this.btnSelectAll,
			this.btnSelectAllCurve,
			this.btnSelectAllPoint,
			this.btnSearchMain,
			this.btnFind,
			this.btnReplace,
			this.btnFilter,
			this.btnOrderTop,
			this.btnOrderBottom,
			this.btnOrderUp,
			this.btnOrderDown,
			this.btnElementPropertyMain,
			this.btnClearPointProperty,
			this.btnSetPointPropert,
			this.btnClearCurveProperty,
			this.btnSetCurveProperty,
			this.btnAlignMain,
			this.btnAlignLeft,
			this.btnAlignRight,
			this.btnAlignTop,
			this.btnAlignBottom,
			this.btnAlignMiddle,
			this.btnAlignCenter,
			this.btnMirrorH,
			this.btnMirrorV,
			this.barButtonItem80,
			this.btnCoordinateCalculate,
			this.btnCoordinateExchange,
			this.btnCoordinateAdjust4Point,
			this.btnCoordinateAdjust2Point,
			this.btnRotation,
			this.btnPropertyZoomIn,
			this.btnPropertyZoomOut,
			this.btnZoomIn,
			this.btnZoomOut,
			this.btnZoomAll,
			this.btnZoomWindow,
			this.btnZoomPan,
			this.btnZoomBack,
			this.btnRefresh,
			this.btnToolDefault,
			this.btnToolSelect,
			this.btnDrawCurve,
			this.btnDrawPoint,
			this.btnDrawText,
			this.btiWellGroup,
			this.btnDrawShape,
			this.btnDrawRectangle,
			this.btnDrawEllipse,
			this.btnDrawArc,
			this.btnDrawChord,
			this.btnDrawFan,
			this.btnDrawPentagon,
			this.btnDrawNetFrame,
			this.btnDrawNetGrid,
			this.btnDrawProportion,
			this.btnDrawCrossPointMain,
			this.btnDrawCrossPoint,
			this.btnDrawFractionPoint,
			this.btnCurveJoin,
			this.btnCurveClose,
			this.btnCurveReverse,
			this.btnCurveTrim,
			this.btnCurveBreakMain,
			this.btnCurveBreak,
			this.btnCurveCut,
			this.btnCurveExtend,
			this.btnCurveExtendSetting,
			this.btnCurveNameMove,
			this.btnCurveProcessMain,
			this.bbtnCurveNodeInsert,
			this.bbtnCurveNodeRedundant,
			this.bbtnCurveSmooth,
			this.bbtnShape2Curve,
			this.bbtnSurfaceCurveZ,
			this.SimplifyButton,
			this.btnCurveFill,
			this.btnIntersectRegionFill,
			this.btnLinkRegionFill,
			this.btnAutoRegionFill,
			this.MergeCurve,
			this.bbtnCurveCaculate,
			this.bbtnPolygonConnect,
			this.bbtnJoinCurves,
			this.bbtnFaultBroaden,
			this.bbtnFaultSimplyfy,
			this.btnCurveNameMain,
			this.btnCurveNameSet,
			this.btnContourNameSet,
			this.btnCurveName2Z,
			this.btnCurveNameFromZ,
			this.btnCurveNameFindEmpty,
			this.btnCutOutMain,
			this.btnCutOutRectangle,
			this.btnCutOutPick,
			this.btnCutInMain,
			this.btnCutInRectangle,
			this.btnCutInPickup,
			this.btnImageCutMain,
			this.btnImageCutRectangle,
			this.btnImageCutEx,
			this.btnImageCutAll,
			this.btnImageCutWindow,
			this.btnImageCutPolygon,
			this.btnContourGenerateGrid,
			this.bbtnDataGenerateGrid,
			this.bbtnImageGenerateGrid,
			this.btnGridGenerateContour,
			this.btnGridSmooth,
			this.btnGridSetZValue,
			this.btnGridVolume,
			this.bbtnMeshPack,
			this.bbtnMeshPackForce,
			this.bdtFaultLayer,
			this.bdtBorderLayer,
			this.DelaunayButton,
			this.btnDelaunaySimple,
			this.btnDelaunayConstraint,
			this.bbtnVoronoi,
			this.bbtnVoronoi1,
			this.bbtnVoronoi2,
			this.bbtnGridProgress,
			this.btiGridContourLayer,
			this.bdiGridFaultLayer,
			this.btiGridControlPointLayer,
			this.btnOtherLineLayer,
			this.KEDButtonItem,
			this.btiKedGridControlPointLayer,
			this.btnKedOtherLineLayer,
			this.bttonFacies,
			this.bttonKedFaciesLine,
			this.btnSetXyzClore,
			this.bbtnReverseZ,
			this.barButtonItemShowVtk,
			this.btiDigEmptyLayer,
			this.btiBorderControlLayer,
			this.btiWellLayer,
			this.btnAddMapLayer,
			this.btnMask,
			this.bbtnOutline,
			this.bbtnMineralRights,
			this.btnSymbolManager,
			this.barButtonItem1,
			this.btnShowCross,
			this.btnHighLight,
			this.btnBKGrid,
			this.btnBkGridSize,
			this.btnAntiAlias,
			this.barSnapItem,
			this.barButtonItem4,
			this.DisplayScale,
			this.WindowSync,
			this.btnDisplayScale,
			this.btnProjection,
			this.ProjectionSettings,
			this.ProjectionConvert,
			this.btnProjectionChange,
			this.bckiPanelLayer,
			this.bckiPanelProperty,
			this.bckiPanelStatistic,
			this.statusXY,
			this.barButtonGroup1,
			this.barButtonGroup6,
			this.bbtnCustom,
			this.barButtonItem7,
			this.barButtonItem12,
			this.barButtonItem13,
			this.barButtonItem14,
			this.barButtonItem15,
			this.barButtonItem17,
			this.barButtonItem18,
			this.barButtonItem19,
			this.barButtonGroup2,
			this.barCheckItem1,
			this.barCheckItem2,
			this.barEditItem1,
			this.barEditItem2,
			this.barSubItem1,
			this.barToggleSwitchItem1,
			this.barLinkContainerItem1});
			this.ribbonMain.Location = new System.Drawing.Point(0, 0);
			this.ribbonMain.MaxItemId = 214;
			this.ribbonMain.Name = "ribbonMain";
			this.ribbonMain.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
			this.ribbonPage1});
			this.ribbonMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.ppcEditorMeshPack,
			this.ppc3dLayerEdit,
			this.repositoryItemPopupContainerEdit1,
			this.repositoryItemPopupContainerEdit2,
			this.repositoryItemPopupGalleryEdit1,
			this.repositoryItemBreadCrumbEdit1,
			this.repositoryItemCheckEdit1,
			this.repositoryItemComboBox1,
			this.repositoryItemTextEdit1});
			this.ribbonMain.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
			this.ribbonMain.Size = new System.Drawing.Size(1280, 158);
			this.ribbonMain.StatusBar = this.ribbonStatusBar1;
			this.ribbonMain.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
			// 
			// btnSaveMain
			// 
			this.btnSaveMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnSaveMain.Caption = "保存";
			this.btnSaveMain.DropDownControl = this.ppmSave;
			this.btnSaveMain.Id = 1;
			this.btnSaveMain.Name = "btnSaveMain";
			this.btnSaveMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveMain_ItemClick);
			// 
			// btnSave
			// 
			this.btnSave.Caption = "保存";
			this.btnSave.Id = 2;
			this.btnSave.Name = "btnSave";
			this.btnSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveMain_ItemClick);
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.Caption = "另存为";
			this.btnSaveAs.Id = 3;
			this.btnSaveAs.Name = "btnSaveAs";
			this.btnSaveAs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSaveAs_ItemClick);
			// 
			// btnImport
			// 
			this.btnImport.Caption = "导入";
			this.btnImport.Id = 4;
			this.btnImport.Name = "btnImport";
			this.btnImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImport_ItemClick);
			// 
			// btnExport
			// 
			this.btnExport.Caption = "导出";
			this.btnExport.Id = 5;
			this.btnExport.Name = "btnExport";
			this.btnExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExport_ItemClick);
			// 
			// btnTakeDataMain
			// 
			this.btnTakeDataMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnTakeDataMain.Caption = "提取数据";
			this.btnTakeDataMain.DropDownControl = this.ppmTakeData;
			this.btnTakeDataMain.Id = 6;
			this.btnTakeDataMain.Name = "btnTakeDataMain";
			this.btnTakeDataMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// btnTakeDisplay
			// 
			this.btnTakeDisplay.Caption = "提取显示内容";
			this.btnTakeDisplay.Id = 7;
			this.btnTakeDisplay.Name = "btnTakeDisplay";
			this.btnTakeDisplay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakeDisplay_ItemClick);
			// 
			// btnTakeSelected
			// 
			this.btnTakeSelected.Caption = "提取选中内容";
			this.btnTakeSelected.Id = 8;
			this.btnTakeSelected.Name = "btnTakeSelected";
			this.btnTakeSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakeSelected_ItemClick);
			// 
			// btnTakePoints
			// 
			this.btnTakePoints.Caption = "提取点";
			this.btnTakePoints.Id = 9;
			this.btnTakePoints.Name = "btnTakePoints";
			this.btnTakePoints.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakePoints_ItemClick);
			// 
			// btnTakeCurves
			// 
			this.btnTakeCurves.Caption = "提取曲线";
			this.btnTakeCurves.Id = 10;
			this.btnTakeCurves.Name = "btnTakeCurves";
			this.btnTakeCurves.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakeCurves_ItemClick);
			// 
			// btnTakeFilled
			// 
			this.btnTakeFilled.Caption = "提取填充";
			this.btnTakeFilled.Id = 11;
			this.btnTakeFilled.Name = "btnTakeFilled";
			this.btnTakeFilled.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakeFilled_ItemClick);
			// 
			// btnTakeTexts
			// 
			this.btnTakeTexts.Caption = "提取文字";
			this.btnTakeTexts.Id = 12;
			this.btnTakeTexts.Name = "btnTakeTexts";
			this.btnTakeTexts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakeTexts_ItemClick);
			// 
			// btnTakePurerCurves
			// 
			this.btnTakePurerCurves.Caption = "提取纯曲线";
			this.btnTakePurerCurves.Id = 13;
			this.btnTakePurerCurves.Name = "btnTakePurerCurves";
			this.btnTakePurerCurves.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTakePurerCurves_ItemClick);
			// 
			// btnTake2Xyz
			// 
			this.btnTake2Xyz.Caption = "提取为XYZ";
			this.btnTake2Xyz.Id = 14;
			this.btnTake2Xyz.Name = "btnTake2Xyz";
			this.btnTake2Xyz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTake2Xyz_ItemClick);
			// 
			// btnTake2Symbol
			// 
			this.btnTake2Symbol.Caption = "提取为符号";
			this.btnTake2Symbol.Id = 15;
			this.btnTake2Symbol.Name = "btnTake2Symbol";
			this.btnTake2Symbol.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnTake2Symbol_ItemClick);
			// 
			// btnMergeFile
			// 
			this.btnMergeFile.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnMergeFile.Caption = "合并文件";
			this.btnMergeFile.DropDownControl = this.popupMenu1;
			this.btnMergeFile.Id = 16;
			this.btnMergeFile.Name = "btnMergeFile";
			this.btnMergeFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMergeFile_ItemClick);
			// 
			// bbtnPlaneFigure
			// 
			this.bbtnPlaneFigure.Caption = "合并平面图";
			this.bbtnPlaneFigure.Id = 17;
			this.bbtnPlaneFigure.Name = "bbtnPlaneFigure";
			this.bbtnPlaneFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnPlaneFigure_ItemClick);
			// 
			// bbtnWellFigure
			// 
			this.bbtnWellFigure.Caption = "合并单井图";
			this.bbtnWellFigure.Id = 18;
			this.bbtnWellFigure.Name = "bbtnWellFigure";
			this.bbtnWellFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnWellFigure_ItemClick);
			// 
			// bbtnSectionFigure
			// 
			this.bbtnSectionFigure.Caption = "合并剖面图";
			this.bbtnSectionFigure.Id = 19;
			this.bbtnSectionFigure.Name = "bbtnSectionFigure";
			this.bbtnSectionFigure.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnSectionFigure_ItemClick);
			// 
			// btnPrintMap
			// 
			this.btnPrintMap.Caption = "打印";
			this.btnPrintMap.Id = 20;
			this.btnPrintMap.Name = "btnPrintMap";
			this.btnPrintMap.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPrint_ItemClick);
			// 
			// btnExportImg
			// 
			this.btnExportImg.Caption = "导出图片";
			this.btnExportImg.Id = 21;
			this.btnExportImg.Name = "btnExportImg";
			this.btnExportImg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExportImg_ItemClick);
			// 
			// btnShareFile
			// 
			this.btnShareFile.Caption = "分享";
			this.btnShareFile.Id = 22;
			this.btnShareFile.Name = "btnShareFile";
			this.btnShareFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShareFile_ItemClick);
			// 
			// btnUndo
			// 
			this.btnUndo.Caption = "撤销";
			this.btnUndo.Enabled = false;
			this.btnUndo.Id = 23;
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUndo_ItemClick);
			// 
			// btnRedo
			// 
			this.btnRedo.Caption = "重做";
			this.btnRedo.Enabled = false;
			this.btnRedo.Id = 24;
			this.btnRedo.Name = "btnRedo";
			this.btnRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRedo_ItemClick);
			// 
			// btnCopy
			// 
			this.btnCopy.Caption = "复制";
			this.btnCopy.Id = 25;
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCopy_ItemClick);
			// 
			// btnCut
			// 
			this.btnCut.Caption = "剪切";
			this.btnCut.Id = 26;
			this.btnCut.Name = "btnCut";
			this.btnCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCut_ItemClick);
			// 
			// btnPaste
			// 
			this.btnPaste.Caption = "粘贴";
			this.btnPaste.Id = 27;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPaste_ItemClick);
			// 
			// btnDeleteMain
			// 
			this.btnDeleteMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
			this.btnDeleteMain.Caption = "删除";
			this.btnDeleteMain.DropDownControl = this.ppmDelete;
			this.btnDeleteMain.Id = 28;
			this.btnDeleteMain.Name = "btnDeleteMain";
			this.btnDeleteMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteMain_ItemClick);
			// 
			// btnDelete
			// 
			this.btnDelete.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDelete.Caption = "删除";
			this.btnDelete.Id = 29;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
			this.btnDelete.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_DownChanged);
			// 
			// btnDeleteInRegion
			// 
			this.btnDeleteInRegion.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDeleteInRegion.Caption = "区域内删除";
			this.btnDeleteInRegion.Id = 30;
			this.btnDeleteInRegion.Name = "btnDeleteInRegion";
			this.btnDeleteInRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteInRegion_ItemClick);
			this.btnDeleteInRegion.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteInRegion_DownChanged);
			// 
			// btnDeleteOutRegion
			// 
			this.btnDeleteOutRegion.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDeleteOutRegion.Caption = "区域外删除";
			this.btnDeleteOutRegion.Id = 31;
			this.btnDeleteOutRegion.Name = "btnDeleteOutRegion";
			this.btnDeleteOutRegion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteOutRegion_ItemClick);
			this.btnDeleteOutRegion.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteOutRegion_DownChanged);
			// 
			// btnDeleteDuplicate
			// 
			this.btnDeleteDuplicate.Caption = "删除重复";
			this.btnDeleteDuplicate.Id = 32;
			this.btnDeleteDuplicate.Name = "btnDeleteDuplicate";
			this.btnDeleteDuplicate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDeleteDuplicate_ItemClick);
			// 
			// btnSelectMain
			// 
			this.btnSelectMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnSelectMain.Caption = "选择";
			this.btnSelectMain.DropDownControl = this.ppmSelect;
			this.btnSelectMain.Id = 33;
			this.btnSelectMain.Name = "btnSelectMain";
			this.btnSelectMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Caption = "全选";
			this.btnSelectAll.Id = 34;
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectAll_ItemClick);
			// 
			// btnSelectAllCurve
			// 
			this.btnSelectAllCurve.Caption = "全选曲线";
			this.btnSelectAllCurve.Id = 35;
			this.btnSelectAllCurve.Name = "btnSelectAllCurve";
			this.btnSelectAllCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectAllCurve_ItemClick);
			// 
			// btnSelectAllPoint
			// 
			this.btnSelectAllPoint.Caption = "全选点";
			this.btnSelectAllPoint.Id = 36;
			this.btnSelectAllPoint.Name = "btnSelectAllPoint";
			this.btnSelectAllPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSelectAllPoint_ItemClick);
			// 
			// btnSearchMain
			// 
			this.btnSearchMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnSearchMain.Caption = "查找";
			this.btnSearchMain.DropDownControl = this.ppmFind;
			this.btnSearchMain.Id = 37;
			this.btnSearchMain.Name = "btnSearchMain";
			this.btnSearchMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSearchMain_ItemClick);
			// 
			// btnFind
			// 
			this.btnFind.Caption = "查找";
			this.btnFind.Id = 38;
			this.btnFind.Name = "btnFind";
			this.btnFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFind_ItemClick);
			// 
			// btnReplace
			// 
			this.btnReplace.Caption = "替换";
			this.btnReplace.Id = 39;
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReplace_ItemClick);
			// 
			// btnFilter
			// 
			this.btnFilter.Caption = "过滤";
			this.btnFilter.Id = 40;
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnFilter_ItemClick);
			// 
			// btnOrderTop
			// 
			this.btnOrderTop.Caption = "置顶";
			this.btnOrderTop.Id = 41;
			this.btnOrderTop.Name = "btnOrderTop";
			this.btnOrderTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderTop_ItemClick);
			// 
			// btnOrderBottom
			// 
			this.btnOrderBottom.Caption = "置底";
			this.btnOrderBottom.Id = 42;
			this.btnOrderBottom.Name = "btnOrderBottom";
			this.btnOrderBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderBottom_ItemClick);
			// 
			// btnOrderUp
			// 
			this.btnOrderUp.Caption = "上移一层";
			this.btnOrderUp.Id = 43;
			this.btnOrderUp.Name = "btnOrderUp";
			this.btnOrderUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderUp_ItemClick);
			// 
			// btnOrderDown
			// 
			this.btnOrderDown.Caption = "下移一层";
			this.btnOrderDown.Id = 44;
			this.btnOrderDown.Name = "btnOrderDown";
			this.btnOrderDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOrderDown_ItemClick);
			// 
			// btnElementPropertyMain
			// 
			this.btnElementPropertyMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnElementPropertyMain.Caption = "元素属性";
			this.btnElementPropertyMain.DropDownControl = this.ppmElementProperty;
			this.btnElementPropertyMain.Id = 45;
			this.btnElementPropertyMain.Name = "btnElementPropertyMain";
			this.btnElementPropertyMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnElementPropertyMain_ItemClick);
			// 
			// btnClearPointProperty
			// 
			this.btnClearPointProperty.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnClearPointProperty.Caption = "清除点属性";
			this.btnClearPointProperty.Id = 46;
			this.btnClearPointProperty.Name = "btnClearPointProperty";
			this.btnClearPointProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearPointProperty_ItemClick);
			// 
			// btnSetPointPropert
			// 
			this.btnSetPointPropert.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnSetPointPropert.Caption = "设置点属性";
			this.btnSetPointPropert.Id = 47;
			this.btnSetPointPropert.Name = "btnSetPointPropert";
			this.btnSetPointPropert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetPointPropert_ItemClick);
			// 
			// btnClearCurveProperty
			// 
			this.btnClearCurveProperty.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnClearCurveProperty.Caption = "清除曲线属性";
			this.btnClearCurveProperty.Id = 48;
			this.btnClearCurveProperty.Name = "btnClearCurveProperty";
			this.btnClearCurveProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnClearCurveProperty_ItemClick);
			// 
			// btnSetCurveProperty
			// 
			this.btnSetCurveProperty.Caption = "设置曲线属性";
			this.btnSetCurveProperty.Id = 49;
			this.btnSetCurveProperty.Name = "btnSetCurveProperty";
			this.btnSetCurveProperty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetCurveProperty_ItemClick);
			// 
			// btnAlignMain
			// 
			this.btnAlignMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnAlignMain.Caption = "对齐";
			this.btnAlignMain.DropDownControl = this.ppmAlign;
			this.btnAlignMain.Id = 50;
			this.btnAlignMain.Name = "btnAlignMain";
			this.btnAlignMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// btnAlignLeft
			// 
			this.btnAlignLeft.Caption = "左对齐";
			this.btnAlignLeft.Id = 51;
			this.btnAlignLeft.Name = "btnAlignLeft";
			this.btnAlignLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignLeft_ItemClick);
			// 
			// btnAlignRight
			// 
			this.btnAlignRight.Caption = "右对齐";
			this.btnAlignRight.Id = 52;
			this.btnAlignRight.Name = "btnAlignRight";
			this.btnAlignRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignRight_ItemClick);
			// 
			// btnAlignTop
			// 
			this.btnAlignTop.Caption = "上对齐";
			this.btnAlignTop.Id = 53;
			this.btnAlignTop.Name = "btnAlignTop";
			this.btnAlignTop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignTop_ItemClick);
			// 
			// btnAlignBottom
			// 
			this.btnAlignBottom.Caption = "底对齐";
			this.btnAlignBottom.Id = 54;
			this.btnAlignBottom.Name = "btnAlignBottom";
			this.btnAlignBottom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignBottom_ItemClick);
			// 
			// btnAlignMiddle
			// 
			this.btnAlignMiddle.Caption = "中部对齐";
			this.btnAlignMiddle.Id = 55;
			this.btnAlignMiddle.Name = "btnAlignMiddle";
			this.btnAlignMiddle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignMiddle_ItemClick);
			// 
			// btnAlignCenter
			// 
			this.btnAlignCenter.Caption = "中间对齐";
			this.btnAlignCenter.Id = 56;
			this.btnAlignCenter.Name = "btnAlignCenter";
			this.btnAlignCenter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAlignCenter_ItemClick);
			// 
			// btnMirrorH
			// 
			this.btnMirrorH.Caption = "左右翻转";
			this.btnMirrorH.Id = 57;
			this.btnMirrorH.Name = "btnMirrorH";
			this.btnMirrorH.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMirrorH_ItemClick);
			// 
			// btnMirrorV
			// 
			this.btnMirrorV.Caption = "上下翻转";
			this.btnMirrorV.Id = 58;
			this.btnMirrorV.Name = "btnMirrorV";
			this.btnMirrorV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMirrorV_ItemClick);
			// 
			// barButtonItem80
			// 
			this.barButtonItem80.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barButtonItem80.Caption = "坐标";
			this.barButtonItem80.DropDownControl = this.ppmCoodinate;
			this.barButtonItem80.Id = 59;
			this.barButtonItem80.Name = "barButtonItem80";
			// 
			// btnCoordinateCalculate
			// 
			this.btnCoordinateCalculate.Caption = "坐标计算";
			this.btnCoordinateCalculate.Id = 60;
			this.btnCoordinateCalculate.Name = "btnCoordinateCalculate";
			this.btnCoordinateCalculate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCoordinateCalculate_ItemClick);
			// 
			// btnCoordinateExchange
			// 
			this.btnCoordinateExchange.Caption = "坐标交换";
			this.btnCoordinateExchange.Id = 61;
			this.btnCoordinateExchange.Name = "btnCoordinateExchange";
			this.btnCoordinateExchange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCoordinateExchange_ItemClick);
			// 
			// btnCoordinateAdjust4Point
			// 
			this.btnCoordinateAdjust4Point.Caption = "四点校正";
			this.btnCoordinateAdjust4Point.Id = 62;
			this.btnCoordinateAdjust4Point.Name = "btnCoordinateAdjust4Point";
			this.btnCoordinateAdjust4Point.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCoordinateAdjust4Point_ItemClick);
			// 
			// btnCoordinateAdjust2Point
			// 
			this.btnCoordinateAdjust2Point.Caption = "两点校正";
			this.btnCoordinateAdjust2Point.Id = 63;
			this.btnCoordinateAdjust2Point.Name = "btnCoordinateAdjust2Point";
			this.btnCoordinateAdjust2Point.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCoordinateAdjust2Point_ItemClick);
			// 
			// btnRotation
			// 
			this.btnRotation.Caption = "旋转";
			this.btnRotation.Id = 64;
			this.btnRotation.Name = "btnRotation";
			this.btnRotation.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRotation_ItemClick);
			// 
			// btnPropertyZoomIn
			// 
			this.btnPropertyZoomIn.Caption = "属性放大";
			this.btnPropertyZoomIn.Id = 65;
			this.btnPropertyZoomIn.Name = "btnPropertyZoomIn";
			this.btnPropertyZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPropertyZoomIn_ItemClick);
			// 
			// btnPropertyZoomOut
			// 
			this.btnPropertyZoomOut.Caption = "属性缩小";
			this.btnPropertyZoomOut.Id = 66;
			this.btnPropertyZoomOut.Name = "btnPropertyZoomOut";
			this.btnPropertyZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPropertyZoomOut_ItemClick);
			// 
			// btnZoomIn
			// 
			this.btnZoomIn.Caption = "放大";
			this.btnZoomIn.Id = 67;
			this.btnZoomIn.Name = "btnZoomIn";
			this.btnZoomIn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomIn_ItemClick);
			// 
			// btnZoomOut
			// 
			this.btnZoomOut.Caption = "缩小";
			this.btnZoomOut.Id = 68;
			this.btnZoomOut.Name = "btnZoomOut";
			this.btnZoomOut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomOut_ItemClick);
			// 
			// btnZoomAll
			// 
			this.btnZoomAll.Caption = "全图";
			this.btnZoomAll.Id = 69;
			this.btnZoomAll.Name = "btnZoomAll";
			this.btnZoomAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomAll_ItemClick);
			// 
			// btnZoomWindow
			// 
			this.btnZoomWindow.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnZoomWindow.Caption = "窗口放大";
			this.btnZoomWindow.Id = 70;
			this.btnZoomWindow.Name = "btnZoomWindow";
			this.btnZoomWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomWindow_ItemClick);
			this.btnZoomWindow.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomWindow_DownChanged);
			// 
			// btnZoomPan
			// 
			this.btnZoomPan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnZoomPan.Caption = "平移";
			this.btnZoomPan.Id = 71;
			this.btnZoomPan.Name = "btnZoomPan";
			this.btnZoomPan.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomPan_DownChanged);
			// 
			// btnZoomBack
			// 
			this.btnZoomBack.Caption = "上一视图";
			this.btnZoomBack.Enabled = false;
			this.btnZoomBack.Id = 72;
			this.btnZoomBack.Name = "btnZoomBack";
			this.btnZoomBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnZoomBack_ItemClick);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Caption = "刷新";
			this.btnRefresh.Id = 73;
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
			// 
			// btnToolDefault
			// 
			this.btnToolDefault.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnToolDefault.Caption = "默认";
			this.btnToolDefault.Down = true;
			this.btnToolDefault.Id = 74;
			this.btnToolDefault.Name = "btnToolDefault";
			this.btnToolDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToolDefault_ItemClick);
			// 
			// btnToolSelect
			// 
			this.btnToolSelect.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnToolSelect.Caption = "选择";
			this.btnToolSelect.Id = 75;
			this.btnToolSelect.Name = "btnToolSelect";
			this.btnToolSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToolSelect_ItemClick);
			this.btnToolSelect.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToolSelect_DownChanged);
			// 
			// btnDrawCurve
			// 
			this.btnDrawCurve.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawCurve.Caption = "曲线";
			this.btnDrawCurve.Id = 76;
			this.btnDrawCurve.Name = "btnDrawCurve";
			this.btnDrawCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawCurve_ItemClick);
			// 
			// btnDrawPoint
			// 
			this.btnDrawPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawPoint.Caption = "点";
			this.btnDrawPoint.Id = 77;
			this.btnDrawPoint.Name = "btnDrawPoint";
			this.btnDrawPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawPoint_ItemClick);
			// 
			// btnDrawText
			// 
			this.btnDrawText.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawText.Caption = "文字";
			this.btnDrawText.Id = 78;
			this.btnDrawText.Name = "btnDrawText";
			this.btnDrawText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawText_ItemClick);
			// 
			// btiWellGroup
			// 
			this.btiWellGroup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btiWellGroup.Caption = "布井";
			this.btiWellGroup.Id = 79;
			this.btiWellGroup.Name = "btiWellGroup";
			this.btiWellGroup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btiWellGroup_ItemClick);
			// 
			// btnDrawShape
			// 
			this.btnDrawShape.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnDrawShape.Caption = "图形";
			this.btnDrawShape.DropDownControl = this.ppmArc;
			this.btnDrawShape.Id = 80;
			this.btnDrawShape.Name = "btnDrawShape";
			this.btnDrawShape.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawShape_DownChanged);
			// 
			// btnDrawRectangle
			// 
			this.btnDrawRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawRectangle.Caption = "矩形";
			this.btnDrawRectangle.Id = 81;
			this.btnDrawRectangle.Name = "btnDrawRectangle";
			this.btnDrawRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawRectangle_ItemClick);
			// 
			// btnDrawEllipse
			// 
			this.btnDrawEllipse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawEllipse.Caption = "椭圆";
			this.btnDrawEllipse.Id = 82;
			this.btnDrawEllipse.Name = "btnDrawEllipse";
			this.btnDrawEllipse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawEllipse_ItemClick);
			// 
			// btnDrawArc
			// 
			this.btnDrawArc.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawArc.Caption = "圆弧";
			this.btnDrawArc.Id = 83;
			this.btnDrawArc.Name = "btnDrawArc";
			this.btnDrawArc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawArc_ItemClick);
			// 
			// btnDrawChord
			// 
			this.btnDrawChord.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawChord.Caption = "弓形";
			this.btnDrawChord.Id = 84;
			this.btnDrawChord.Name = "btnDrawChord";
			this.btnDrawChord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawChord_ItemClick);
			// 
			// btnDrawFan
			// 
			this.btnDrawFan.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawFan.Caption = "扇形";
			this.btnDrawFan.Id = 85;
			this.btnDrawFan.Name = "btnDrawFan";
			this.btnDrawFan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawFan_ItemClick);
			// 
			// btnDrawPentagon
			// 
			this.btnDrawPentagon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawPentagon.Caption = "正多边形";
			this.btnDrawPentagon.Id = 86;
			this.btnDrawPentagon.Name = "btnDrawPentagon";
			this.btnDrawPentagon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawPentagon_ItemClick);
			// 
			// btnDrawNetFrame
			// 
			this.btnDrawNetFrame.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawNetFrame.Caption = "坐标网";
			this.btnDrawNetFrame.Id = 87;
			this.btnDrawNetFrame.Name = "btnDrawNetFrame";
			this.btnDrawNetFrame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawNetFrame_ItemClick);
			// 
			// btnDrawNetGrid
			// 
			this.btnDrawNetGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawNetGrid.Caption = "网格线";
			this.btnDrawNetGrid.Id = 88;
			this.btnDrawNetGrid.Name = "btnDrawNetGrid";
			this.btnDrawNetGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawNetGrid_ItemClick);
			// 
			// btnDrawProportion
			// 
			this.btnDrawProportion.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawProportion.Caption = "比例尺";
			this.btnDrawProportion.Id = 89;
			this.btnDrawProportion.Name = "btnDrawProportion";
			this.btnDrawProportion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawProportion_ItemClick);
			// 
			// btnDrawCrossPointMain
			// 
			this.btnDrawCrossPointMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnDrawCrossPointMain.Caption = "特殊点";
			this.btnDrawCrossPointMain.DropDownControl = this.ppmCrossPoint;
			this.btnDrawCrossPointMain.Id = 90;
			this.btnDrawCrossPointMain.Name = "btnDrawCrossPointMain";
			this.btnDrawCrossPointMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawCrossPointMain_ItemClick);
			// 
			// btnDrawCrossPoint
			// 
			this.btnDrawCrossPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawCrossPoint.Caption = "十字点";
			this.btnDrawCrossPoint.Id = 91;
			this.btnDrawCrossPoint.Name = "btnDrawCrossPoint";
			this.btnDrawCrossPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawCrossPoint_ItemClick);
			// 
			// btnDrawFractionPoint
			// 
			this.btnDrawFractionPoint.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnDrawFractionPoint.Caption = "分数点";
			this.btnDrawFractionPoint.Id = 92;
			this.btnDrawFractionPoint.Name = "btnDrawFractionPoint";
			this.btnDrawFractionPoint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDrawFractionPoint_ItemClick);
			// 
			// btnCurveJoin
			// 
			this.btnCurveJoin.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveJoin.Caption = "曲线连接";
			this.btnCurveJoin.Id = 93;
			this.btnCurveJoin.Name = "btnCurveJoin";
			this.btnCurveJoin.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveJoin_ItemClick);
			// 
			// btnCurveClose
			// 
			this.btnCurveClose.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveClose.Caption = "曲线闭合";
			this.btnCurveClose.Id = 94;
			this.btnCurveClose.Name = "btnCurveClose";
			this.btnCurveClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveClose_ItemClick);
			// 
			// btnCurveReverse
			// 
			this.btnCurveReverse.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveReverse.Caption = "曲线反向";
			this.btnCurveReverse.Id = 95;
			this.btnCurveReverse.Name = "btnCurveReverse";
			this.btnCurveReverse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveReverse_ItemClick);
			// 
			// btnCurveTrim
			// 
			this.btnCurveTrim.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveTrim.Caption = "曲线修剪";
			this.btnCurveTrim.Id = 96;
			this.btnCurveTrim.Name = "btnCurveTrim";
			this.btnCurveTrim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveTrim_ItemClick);
			// 
			// btnCurveBreakMain
			// 
			this.btnCurveBreakMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCurveBreakMain.Caption = "曲线打断";
			this.btnCurveBreakMain.DropDownControl = this.ppmCutBreak;
			this.btnCurveBreakMain.Id = 97;
			this.btnCurveBreakMain.Name = "btnCurveBreakMain";
			this.btnCurveBreakMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// btnCurveBreak
			// 
			this.btnCurveBreak.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveBreak.Caption = "打断";
			this.btnCurveBreak.Id = 98;
			this.btnCurveBreak.Name = "btnCurveBreak";
			this.btnCurveBreak.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveBreak_ItemClick);
			// 
			// btnCurveCut
			// 
			this.btnCurveCut.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveCut.Caption = "直接打断";
			this.btnCurveCut.Id = 99;
			this.btnCurveCut.Name = "btnCurveCut";
			this.btnCurveCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveCut_ItemClick);
			// 
			// btnCurveExtend
			// 
			this.btnCurveExtend.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
			this.btnCurveExtend.Caption = "曲线延伸";
			this.btnCurveExtend.DropDownControl = this.ppmCurveExtend;
			this.btnCurveExtend.Id = 100;
			this.btnCurveExtend.Name = "btnCurveExtend";
			this.btnCurveExtend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveExtend_ItemClick);
			// 
			// btnCurveExtendSetting
			// 
			this.btnCurveExtendSetting.Caption = "延伸设置";
			this.btnCurveExtendSetting.Id = 101;
			this.btnCurveExtendSetting.Name = "btnCurveExtendSetting";
			this.btnCurveExtendSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveExtendSetting_ItemClick);
			// 
			// btnCurveNameMove
			// 
			this.btnCurveNameMove.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveNameMove.Caption = "名称移动";
			this.btnCurveNameMove.Id = 102;
			this.btnCurveNameMove.Name = "btnCurveNameMove";
			this.btnCurveNameMove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveNameMove_ItemClick);
			// 
			// btnCurveProcessMain
			// 
			this.btnCurveProcessMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCurveProcessMain.Caption = "曲线处理";
			this.btnCurveProcessMain.DropDownControl = this.ppmCurveProcess;
			this.btnCurveProcessMain.Id = 103;
			this.btnCurveProcessMain.Name = "btnCurveProcessMain";
			this.btnCurveProcessMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// bbtnCurveNodeInsert
			// 
			this.bbtnCurveNodeInsert.Caption = "节点加密";
			this.bbtnCurveNodeInsert.Id = 104;
			this.bbtnCurveNodeInsert.Name = "bbtnCurveNodeInsert";
			this.bbtnCurveNodeInsert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCurveNodeInsert_ItemClick);
			// 
			// bbtnCurveNodeRedundant
			// 
			this.bbtnCurveNodeRedundant.Caption = "节点抽稀";
			this.bbtnCurveNodeRedundant.Id = 105;
			this.bbtnCurveNodeRedundant.Name = "bbtnCurveNodeRedundant";
			this.bbtnCurveNodeRedundant.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCurveNodeRedundant_ItemClick);
			// 
			// bbtnCurveSmooth
			// 
			this.bbtnCurveSmooth.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnCurveSmooth.Caption = "曲线光滑";
			this.bbtnCurveSmooth.Id = 106;
			this.bbtnCurveSmooth.Name = "bbtnCurveSmooth";
			this.bbtnCurveSmooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCurveSmooth_DownChanged);
			// 
			// bbtnShape2Curve
			// 
			this.bbtnShape2Curve.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnShape2Curve.Caption = "图形转曲线";
			this.bbtnShape2Curve.Id = 107;
			this.bbtnShape2Curve.Name = "bbtnShape2Curve";
			this.bbtnShape2Curve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnShape2Curve_DownChanged);
			// 
			// bbtnSurfaceCurveZ
			// 
			this.bbtnSurfaceCurveZ.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnSurfaceCurveZ.Caption = "曲面取Z值";
			this.bbtnSurfaceCurveZ.Id = 108;
			this.bbtnSurfaceCurveZ.Name = "bbtnSurfaceCurveZ";
			this.bbtnSurfaceCurveZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnSurfaceCurveZ_DownChanged);
			// 
			// SimplifyButton
			// 
			this.SimplifyButton.Caption = "曲线简化";
			this.SimplifyButton.Id = 109;
			this.SimplifyButton.Name = "SimplifyButton";
			this.SimplifyButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SimplifyButton_ItemClick);
			// 
			// btnCurveFill
			// 
			this.btnCurveFill.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCurveFill.Caption = "区域填充";
			this.btnCurveFill.DropDownControl = this.ppmFillRegion;
			this.btnCurveFill.Id = 110;
			this.btnCurveFill.Name = "btnCurveFill";
			this.btnCurveFill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveFill_ItemClick);
			// 
			// btnIntersectRegionFill
			// 
			this.btnIntersectRegionFill.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnIntersectRegionFill.Caption = "相交区域填充";
			this.btnIntersectRegionFill.Id = 111;
			this.btnIntersectRegionFill.Name = "btnIntersectRegionFill";
			this.btnIntersectRegionFill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIntersectRegionFill_ItemClick);
			this.btnIntersectRegionFill.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIntersectRegionFill_DownChanged);
			// 
			// btnLinkRegionFill
			// 
			this.btnLinkRegionFill.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnLinkRegionFill.Caption = "连接区域填充";
			this.btnLinkRegionFill.Id = 112;
			this.btnLinkRegionFill.Name = "btnLinkRegionFill";
			this.btnLinkRegionFill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLinkRegionFill_ItemClick);
			this.btnLinkRegionFill.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLinkRegionFill_DownChanged);
			// 
			// btnAutoRegionFill
			// 
			this.btnAutoRegionFill.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnAutoRegionFill.Caption = "自动区域填充";
			this.btnAutoRegionFill.Id = 113;
			this.btnAutoRegionFill.Name = "btnAutoRegionFill";
			this.btnAutoRegionFill.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoRegionFill_ItemClick);
			this.btnAutoRegionFill.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAutoRegionFill_DownChanged);
			// 
			// MergeCurve
			// 
			this.MergeCurve.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.MergeCurve.Caption = "曲线合并";
			this.MergeCurve.DropDownControl = this.ppmMergeCurve;
			this.MergeCurve.Id = 114;
			this.MergeCurve.Name = "MergeCurve";
			this.MergeCurve.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// bbtnCurveCaculate
			// 
			this.bbtnCurveCaculate.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnCurveCaculate.Caption = "合并曲线";
			this.bbtnCurveCaculate.Id = 115;
			this.bbtnCurveCaculate.Name = "bbtnCurveCaculate";
			this.bbtnCurveCaculate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCurveCaculate_ItemClick);
			// 
			// bbtnPolygonConnect
			// 
			this.bbtnPolygonConnect.Caption = "多边形连接";
			this.bbtnPolygonConnect.Id = 116;
			this.bbtnPolygonConnect.Name = "bbtnPolygonConnect";
			this.bbtnPolygonConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnPolygonConnect_ItemClick);
			// 
			// bbtnJoinCurves
			// 
			this.bbtnJoinCurves.Caption = "自动连接";
			this.bbtnJoinCurves.Id = 117;
			this.bbtnJoinCurves.Name = "bbtnJoinCurves";
			this.bbtnJoinCurves.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnJoinCurves_ItemClick);
			// 
			// bbtnFaultBroaden
			// 
			this.bbtnFaultBroaden.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnFaultBroaden.Caption = "断层扩张";
			this.bbtnFaultBroaden.Id = 118;
			this.bbtnFaultBroaden.Name = "bbtnFaultBroaden";
			this.bbtnFaultBroaden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnFaultBroaden_ItemClick);
			// 
			// bbtnFaultSimplyfy
			// 
			this.bbtnFaultSimplyfy.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.bbtnFaultSimplyfy.Caption = "断层简化";
			this.bbtnFaultSimplyfy.Id = 119;
			this.bbtnFaultSimplyfy.Name = "bbtnFaultSimplyfy";
			this.bbtnFaultSimplyfy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnFaultSimplyfy_ItemClick);
			// 
			// btnCurveNameMain
			// 
			this.btnCurveNameMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCurveNameMain.Caption = "曲线名称";
			this.btnCurveNameMain.DropDownControl = this.ppmCurveName;
			this.btnCurveNameMain.Id = 120;
			this.btnCurveNameMain.Name = "btnCurveNameMain";
			this.btnCurveNameMain.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveNameMain_DownChanged);
			// 
			// btnCurveNameSet
			// 
			this.btnCurveNameSet.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveNameSet.Caption = "设置名称";
			this.btnCurveNameSet.Id = 121;
			this.btnCurveNameSet.Name = "btnCurveNameSet";
			this.btnCurveNameSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveNameSet_ItemClick);
			// 
			// btnContourNameSet
			// 
			this.btnContourNameSet.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnContourNameSet.Caption = "等值线命名";
			this.btnContourNameSet.Id = 122;
			this.btnContourNameSet.Name = "btnContourNameSet";
			this.btnContourNameSet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnContourNameSet_ItemClick);
			// 
			// btnCurveName2Z
			// 
			this.btnCurveName2Z.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveName2Z.Caption = "名称转Z值";
			this.btnCurveName2Z.Id = 123;
			this.btnCurveName2Z.Name = "btnCurveName2Z";
			this.btnCurveName2Z.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveName2Z_ItemClick);
			// 
			// btnCurveNameFromZ
			// 
			this.btnCurveNameFromZ.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveNameFromZ.Caption = "Z值转名称";
			this.btnCurveNameFromZ.Id = 124;
			this.btnCurveNameFromZ.Name = "btnCurveNameFromZ";
			this.btnCurveNameFromZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveNameFromZ_ItemClick);
			// 
			// btnCurveNameFindEmpty
			// 
			this.btnCurveNameFindEmpty.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCurveNameFindEmpty.Caption = "查找空名称";
			this.btnCurveNameFindEmpty.Id = 125;
			this.btnCurveNameFindEmpty.Name = "btnCurveNameFindEmpty";
			this.btnCurveNameFindEmpty.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCurveNameFindEmpty_ItemClick);
			// 
			// btnCutOutMain
			// 
			this.btnCutOutMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCutOutMain.Caption = "图外切空";
			this.btnCutOutMain.DropDownControl = this.ppmCutOuter;
			this.btnCutOutMain.Id = 126;
			this.btnCutOutMain.Name = "btnCutOutMain";
			this.btnCutOutMain.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutOutMain_DownChanged);
			// 
			// btnCutOutRectangle
			// 
			this.btnCutOutRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCutOutRectangle.Caption = "矩形切空";
			this.btnCutOutRectangle.Id = 127;
			this.btnCutOutRectangle.Name = "btnCutOutRectangle";
			this.btnCutOutRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutOutRectangle_ItemClick);
			// 
			// btnCutOutPick
			// 
			this.btnCutOutPick.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCutOutPick.Caption = "拾取切空";
			this.btnCutOutPick.Id = 128;
			this.btnCutOutPick.Name = "btnCutOutPick";
			this.btnCutOutPick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutOutPick_ItemClick);
			// 
			// btnCutInMain
			// 
			this.btnCutInMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnCutInMain.Caption = "图内切空";
			this.btnCutInMain.DropDownControl = this.ppmCutIn;
			this.btnCutInMain.Id = 129;
			this.btnCutInMain.Name = "btnCutInMain";
			this.btnCutInMain.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutInMain_DownChanged);
			// 
			// btnCutInRectangle
			// 
			this.btnCutInRectangle.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCutInRectangle.Caption = "矩形切空";
			this.btnCutInRectangle.Id = 130;
			this.btnCutInRectangle.Name = "btnCutInRectangle";
			this.btnCutInRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutInRectangle_DownChanged);
			// 
			// btnCutInPickup
			// 
			this.btnCutInPickup.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnCutInPickup.Caption = "拾取切空";
			this.btnCutInPickup.Id = 131;
			this.btnCutInPickup.Name = "btnCutInPickup";
			this.btnCutInPickup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnCutInPickup_DownChanged);
			// 
			// btnImageCutMain
			// 
			this.btnImageCutMain.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnImageCutMain.Caption = "图像裁剪";
			this.btnImageCutMain.DropDownControl = this.ppmImageCut;
			this.btnImageCutMain.Id = 132;
			this.btnImageCutMain.Name = "btnImageCutMain";
			this.btnImageCutMain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDropDown_ItemClick);
			// 
			// btnImageCutRectangle
			// 
			this.btnImageCutRectangle.Caption = "矩形裁剪";
			this.btnImageCutRectangle.Id = 133;
			this.btnImageCutRectangle.Name = "btnImageCutRectangle";
			this.btnImageCutRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImageCutRectangle_ItemClick);
			// 
			// btnImageCutEx
			// 
			this.btnImageCutEx.Caption = "多边形抓图";
			this.btnImageCutEx.Id = 134;
			this.btnImageCutEx.Name = "btnImageCutEx";
			this.btnImageCutEx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImageCutEx_ItemClick);
			// 
			// btnImageCutAll
			// 
			this.btnImageCutAll.Caption = "全图裁剪";
			this.btnImageCutAll.Id = 135;
			this.btnImageCutAll.Name = "btnImageCutAll";
			this.btnImageCutAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImageCutAll_ItemClick);
			// 
			// btnImageCutWindow
			// 
			this.btnImageCutWindow.Caption = "窗口裁剪";
			this.btnImageCutWindow.Id = 136;
			this.btnImageCutWindow.Name = "btnImageCutWindow";
			this.btnImageCutWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImageCutWindow_ItemClick);
			// 
			// btnImageCutPolygon
			// 
			this.btnImageCutPolygon.Caption = "多边形裁剪";
			this.btnImageCutPolygon.Id = 137;
			this.btnImageCutPolygon.Name = "btnImageCutPolygon";
			this.btnImageCutPolygon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnImageCutPolygon_ItemClick);
			// 
			// btnContourGenerateGrid
			// 
			this.btnContourGenerateGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnContourGenerateGrid.Caption = "生成网格";
			this.btnContourGenerateGrid.DropDownControl = this.ppmGenerateGrid;
			this.btnContourGenerateGrid.Id = 138;
			this.btnContourGenerateGrid.Name = "btnContourGenerateGrid";
			this.btnContourGenerateGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnContourGenerateGrid_ItemClickAsync);
			// 
			// bbtnDataGenerateGrid
			// 
			this.bbtnDataGenerateGrid.Caption = "数据生成网格";
			this.bbtnDataGenerateGrid.Id = 139;
			this.bbtnDataGenerateGrid.Name = "bbtnDataGenerateGrid";
			this.bbtnDataGenerateGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnDataGenerateGrid_ItemClick);
			// 
			// bbtnImageGenerateGrid
			// 
			this.bbtnImageGenerateGrid.Caption = "图片生成网格";
			this.bbtnImageGenerateGrid.Id = 140;
			this.bbtnImageGenerateGrid.Name = "bbtnImageGenerateGrid";
			this.bbtnImageGenerateGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnImageGenerateGrid_ItemClick);
			// 
			// btnGridGenerateContour
			// 
			this.btnGridGenerateContour.Caption = "生成等值线";
			this.btnGridGenerateContour.Id = 141;
			this.btnGridGenerateContour.Name = "btnGridGenerateContour";
			this.btnGridGenerateContour.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGridGenerateContour_ItemClick);
			// 
			// btnGridSmooth
			// 
			this.btnGridSmooth.Caption = "网格光滑";
			this.btnGridSmooth.Id = 142;
			this.btnGridSmooth.Name = "btnGridSmooth";
			this.btnGridSmooth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGridSmooth_ItemClick);
			// 
			// btnGridSetZValue
			// 
			this.btnGridSetZValue.Caption = "网格赋值";
			this.btnGridSetZValue.Id = 143;
			this.btnGridSetZValue.Name = "btnGridSetZValue";
			this.btnGridSetZValue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGridSetZValue_ItemClick);
			// 
			// btnGridVolume
			// 
			this.btnGridVolume.Caption = "体积计算";
			this.btnGridVolume.Id = 144;
			this.btnGridVolume.Name = "btnGridVolume";
			this.btnGridVolume.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnGridVolume_ItemClick);
			// 
			// bbtnMeshPack
			// 
			this.bbtnMeshPack.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
			this.bbtnMeshPack.Caption = "网格压平";
			this.bbtnMeshPack.DropDownControl = this.ppmMeshPack;
			this.bbtnMeshPack.Id = 145;
			this.bbtnMeshPack.Name = "bbtnMeshPack";
			this.bbtnMeshPack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ckbGridAnti_CheckedChanged);
			// 
			// bbtnMeshPackForce
			// 
			this.bbtnMeshPackForce.Caption = "强制压平";
			this.bbtnMeshPackForce.Id = 146;
			this.bbtnMeshPackForce.Name = "bbtnMeshPackForce";
			this.bbtnMeshPackForce.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnMeshPackForce_ItemClick);
			// 
			// bdtFaultLayer
			// 
			this.bdtFaultLayer.Caption = "断层图层";
			this.bdtFaultLayer.Edit = this.ppcEditorMeshPack;
			this.bdtFaultLayer.EditWidth = 120;
			this.bdtFaultLayer.Id = 147;
			this.bdtFaultLayer.Name = "bdtFaultLayer";
			this.bdtFaultLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.bdtFaultLayer_ShowingEditor);
			this.bdtFaultLayer.EditValueChanged += new System.EventHandler(this.bdtFaultLayer_EditValueChanged);
			// 
			// bdtBorderLayer
			// 
			this.bdtBorderLayer.Caption = "边界图层";
			this.bdtBorderLayer.Edit = this.ppcEditorMeshPack;
			this.bdtBorderLayer.EditWidth = 120;
			this.bdtBorderLayer.Id = 148;
			this.bdtBorderLayer.Name = "bdtBorderLayer";
			this.bdtBorderLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.bdtBorderLayer_ShowingEditor);
			this.bdtBorderLayer.EditValueChanged += new System.EventHandler(this.bdtBorderLayer_EditValueChanged);
			// 
			// DelaunayButton
			// 
			this.DelaunayButton.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.DelaunayButton.Caption = "三角剖分";
			this.DelaunayButton.DropDownControl = this.ppmDelaunay;
			this.DelaunayButton.Id = 149;
			this.DelaunayButton.Name = "DelaunayButton";
			this.DelaunayButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DelaunayButton_ItemClick);
			this.DelaunayButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelaunay_ItemClick);
			// 
			// btnDelaunaySimple
			// 
			this.btnDelaunaySimple.Caption = "Delaunay三角剖分";
			this.btnDelaunaySimple.Id = 150;
			this.btnDelaunaySimple.Name = "btnDelaunaySimple";
			this.btnDelaunaySimple.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelaunaySimple_ItemClick);
			// 
			// btnDelaunayConstraint
			// 
			this.btnDelaunayConstraint.Caption = "约束Delaunay三角剖分";
			this.btnDelaunayConstraint.Id = 151;
			this.btnDelaunayConstraint.Name = "btnDelaunayConstraint";
			this.btnDelaunayConstraint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelaunayConstraint_ItemClick);
			// 
			// bbtnVoronoi
			// 
			this.bbtnVoronoi.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.bbtnVoronoi.Caption = "Voronoi图";
			this.bbtnVoronoi.DropDownControl = this.ppmVoronoi;
			this.bbtnVoronoi.Id = 152;
			this.bbtnVoronoi.Name = "bbtnVoronoi";
			this.bbtnVoronoi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnVoronoi_ItemClick);
			// 
			// bbtnVoronoi1
			// 
			this.bbtnVoronoi1.Caption = "自然邻近法Voronoi图";
			this.bbtnVoronoi1.Id = 153;
			this.bbtnVoronoi1.Name = "bbtnVoronoi1";
			this.bbtnVoronoi1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnVoronoi1_ItemClick);
			// 
			// bbtnVoronoi2
			// 
			this.bbtnVoronoi2.Caption = "差值加权法Voronoi图";
			this.bbtnVoronoi2.Id = 154;
			this.bbtnVoronoi2.Name = "bbtnVoronoi2";
			this.bbtnVoronoi2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnVoronoi2_ItemClick);
			// 
			// bbtnGridProgress
			// 
			this.bbtnGridProgress.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.bbtnGridProgress.Caption = "等网编辑";
			this.bbtnGridProgress.DropDownControl = this.ppmGridEditorLayer;
			this.bbtnGridProgress.Id = 155;
			this.bbtnGridProgress.Name = "bbtnGridProgress";
			this.bbtnGridProgress.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnGridProgress_ItemClick);
			// 
			// btiGridContourLayer
			// 
			this.btiGridContourLayer.Caption = "等值线图层";
			this.btiGridContourLayer.Edit = this.ppcEditorMeshPack;
			this.btiGridContourLayer.EditWidth = 120;
			this.btiGridContourLayer.Id = 156;
			this.btiGridContourLayer.Name = "btiGridContourLayer";
			this.btiGridContourLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiGridContourLayer_ShowingEditor);
			this.btiGridContourLayer.EditValueChanged += new System.EventHandler(this.btiGridContourLayer_EditValueChanged);
			// 
			// bdiGridFaultLayer
			// 
			this.bdiGridFaultLayer.Caption = "断层图层";
			this.bdiGridFaultLayer.Edit = this.ppcEditorMeshPack;
			this.bdiGridFaultLayer.EditWidth = 120;
			this.bdiGridFaultLayer.Id = 157;
			this.bdiGridFaultLayer.Name = "bdiGridFaultLayer";
			this.bdiGridFaultLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.bdiGridFaultLayer_ShowingEditor);
			this.bdiGridFaultLayer.EditValueChanged += new System.EventHandler(this.bdiGridFaultLayer_EditValueChanged);
			// 
			// btiGridControlPointLayer
			// 
			this.btiGridControlPointLayer.Caption = "控制点图层";
			this.btiGridControlPointLayer.Edit = this.ppcEditorMeshPack;
			this.btiGridControlPointLayer.EditWidth = 120;
			this.btiGridControlPointLayer.Id = 158;
			this.btiGridControlPointLayer.Name = "btiGridControlPointLayer";
			this.btiGridControlPointLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiGridControlPointLayer_ShowingEditor);
			// 
			// btnOtherLineLayer
			// 
			this.btnOtherLineLayer.Caption = "附加线图层";
			this.btnOtherLineLayer.Edit = this.ppcEditorMeshPack;
			this.btnOtherLineLayer.EditWidth = 120;
			this.btnOtherLineLayer.Id = 159;
			this.btnOtherLineLayer.Name = "btnOtherLineLayer";
			this.btnOtherLineLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btnOtherLineLayer_ShowingEditor);
			// 
			// KEDButtonItem
			// 
			this.KEDButtonItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.KEDButtonItem.Caption = "沉积相编辑";
			this.KEDButtonItem.DropDownControl = this.ppmKEDGridEditorLayer;
			this.KEDButtonItem.Id = 160;
			this.KEDButtonItem.Name = "KEDButtonItem";
			this.KEDButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KEDButtonItem_ItemClick);
			// 
			// btiKedGridControlPointLayer
			// 
			this.btiKedGridControlPointLayer.Caption = "井位图层";
			this.btiKedGridControlPointLayer.Edit = this.ppcEditorMeshPack;
			this.btiKedGridControlPointLayer.EditWidth = 120;
			this.btiKedGridControlPointLayer.Id = 161;
			this.btiKedGridControlPointLayer.Name = "btiKedGridControlPointLayer";
			this.btiKedGridControlPointLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiKedGridControlPointLayer_ShowingEditor);
			// 
			// btnKedOtherLineLayer
			// 
			this.btnKedOtherLineLayer.Caption = "附加线图层";
			this.btnKedOtherLineLayer.Edit = this.ppcEditorMeshPack;
			this.btnKedOtherLineLayer.EditWidth = 120;
			this.btnKedOtherLineLayer.Id = 162;
			this.btnKedOtherLineLayer.Name = "btnKedOtherLineLayer";
			this.btnKedOtherLineLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btnKedOtherLineLayer_ShowingEditor);
			// 
			// bttonFacies
			// 
			this.bttonFacies.Caption = "生成沉积相";
			this.bttonFacies.Id = 163;
			this.bttonFacies.Name = "bttonFacies";
			this.bttonFacies.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bttonFacies_ItemClick);
			// 
			// bttonKedFaciesLine
			// 
			this.bttonKedFaciesLine.Caption = "生成沉积相线";
			this.bttonKedFaciesLine.Id = 164;
			this.bttonKedFaciesLine.Name = "bttonKedFaciesLine";
			this.bttonKedFaciesLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bttonKedFaciesLine_ItemClick);
			// 
			// btnSetXyzClore
			// 
			this.btnSetXyzClore.Caption = "Z值着色";
			this.btnSetXyzClore.Enabled = false;
			this.btnSetXyzClore.Id = 165;
			this.btnSetXyzClore.Name = "btnSetXyzClore";
			this.btnSetXyzClore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetXyzClore_ItemClick);
			// 
			// bbtnReverseZ
			// 
			this.bbtnReverseZ.Caption = "Z值反转";
			this.bbtnReverseZ.Id = 166;
			this.bbtnReverseZ.Name = "bbtnReverseZ";
			this.bbtnReverseZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReverseZ_ItemClick);
			// 
			// barButtonItemShowVtk
			// 
			this.barButtonItemShowVtk.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barButtonItemShowVtk.Caption = "三维显示";
			this.barButtonItemShowVtk.DropDownControl = this.ppm3dShow;
			this.barButtonItemShowVtk.Id = 167;
			this.barButtonItemShowVtk.Name = "barButtonItemShowVtk";
			this.barButtonItemShowVtk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVtk_ItemClick);
			// 
			// btiDigEmptyLayer
			// 
			this.btiDigEmptyLayer.Caption = "挖空图层";
			this.btiDigEmptyLayer.Edit = this.ppc3dLayerEdit;
			this.btiDigEmptyLayer.EditWidth = 120;
			this.btiDigEmptyLayer.Id = 168;
			this.btiDigEmptyLayer.Name = "btiDigEmptyLayer";
			this.btiDigEmptyLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiDigEmptyLayer_ShowingEditor);
			this.btiDigEmptyLayer.EditValueChanged += new System.EventHandler(this.btiDigEmptyLayer_EditValueChanged);
			// 
			// btiBorderControlLayer
			// 
			this.btiBorderControlLayer.Caption = "边界范围";
			this.btiBorderControlLayer.Edit = this.ppc3dLayerEdit;
			this.btiBorderControlLayer.EditWidth = 120;
			this.btiBorderControlLayer.Id = 169;
			this.btiBorderControlLayer.Name = "btiBorderControlLayer";
			this.btiBorderControlLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiBorderControlLayer_ShowingEditor);
			this.btiBorderControlLayer.EditValueChanged += new System.EventHandler(this.btiBorderControlLayer_EditValueChanged);
			// 
			// btiWellLayer
			// 
			this.btiWellLayer.Caption = "井图层";
			this.btiWellLayer.Edit = this.ppc3dLayerEdit;
			this.btiWellLayer.EditWidth = 120;
			this.btiWellLayer.Id = 170;
			this.btiWellLayer.Name = "btiWellLayer";
			this.btiWellLayer.ShowingEditor += new DevExpress.XtraBars.ItemCancelEventHandler(this.btiWellLayer_ShowingEditor);
			this.btiWellLayer.EditValueChanged += new System.EventHandler(this.btiWellLayer_EditValueChanged);
			// 
			// btnAddMapLayer
			// 
			this.btnAddMapLayer.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnAddMapLayer.Caption = "卫星图片";
			this.btnAddMapLayer.DropDownControl = this.popupControlContainer1;
			this.btnAddMapLayer.Id = 171;
			this.btnAddMapLayer.Name = "btnAddMapLayer";
			this.btnAddMapLayer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAddMapLayer_ItemClick);
			// 
			// btnMask
			// 
			this.btnMask.Caption = "遮罩";
			this.btnMask.Id = 172;
			this.btnMask.Name = "btnMask";
			this.btnMask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMask_ItemClick);
			// 
			// bbtnOutline
			// 
			this.bbtnOutline.Caption = "轮廓刻画";
			this.bbtnOutline.Id = 173;
			this.bbtnOutline.Name = "bbtnOutline";
			this.bbtnOutline.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnOutline_ItemClick);
			// 
			// bbtnMineralRights
			// 
			this.bbtnMineralRights.Caption = "矿权";
			this.bbtnMineralRights.Id = 174;
			this.bbtnMineralRights.Name = "bbtnMineralRights";
			this.bbtnMineralRights.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnMineralRights_ItemClick);
			// 
			// btnSymbolManager
			// 
			this.btnSymbolManager.Caption = "符号管理";
			this.btnSymbolManager.Id = 175;
			this.btnSymbolManager.Name = "btnSymbolManager";
			this.btnSymbolManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSymbolManager_ItemClick);
			// 
			// barButtonItem1
			// 
			this.barButtonItem1.Caption = "测量";
			this.barButtonItem1.Id = 176;
			this.barButtonItem1.Name = "barButtonItem1";
			this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMeasure_ItemClick);
			// 
			// btnShowCross
			// 
			this.btnShowCross.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnShowCross.Caption = "十字光标";
			this.btnShowCross.Id = 177;
			this.btnShowCross.Name = "btnShowCross";
			this.btnShowCross.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnShowCross_ItemClick);
			// 
			// btnHighLight
			// 
			this.btnHighLight.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnHighLight.Caption = "高亮显示";
			this.btnHighLight.Id = 178;
			this.btnHighLight.Name = "btnHighLight";
			this.btnHighLight.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnHighLight_DownChanged);
			// 
			// btnBKGrid
			// 
			this.btnBKGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.CheckDropDown;
			this.btnBKGrid.Caption = "背景网格";
			this.btnBKGrid.DropDownControl = this.ppmGridSize;
			this.btnBKGrid.Id = 179;
			this.btnBKGrid.Name = "btnBKGrid";
			this.btnBKGrid.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBKGrid_DownChanged);
			// 
			// btnBkGridSize
			// 
			this.btnBkGridSize.Caption = "网格大小";
			this.btnBkGridSize.Id = 180;
			this.btnBkGridSize.Name = "btnBkGridSize";
			this.btnBkGridSize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBkGridSize_ItemClick);
			// 
			// btnAntiAlias
			// 
			this.btnAntiAlias.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.btnAntiAlias.Caption = "抗锯齿";
			this.btnAntiAlias.Id = 181;
			this.btnAntiAlias.Name = "btnAntiAlias";
			this.btnAntiAlias.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAntiAlias_DownChanged);
			// 
			// barSnapItem
			// 
			this.barSnapItem.Caption = "捕捉";
			this.barSnapItem.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.barSnapItem.Id = 182;
			this.barSnapItem.Name = "barSnapItem";
			this.barSnapItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barSnapItem_CheckedChanged);
			// 
			// barButtonItem4
			// 
			this.barButtonItem4.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.barButtonItem4.Caption = "显示";
			this.barButtonItem4.DropDownControl = this.popupDisplay;
			this.barButtonItem4.Id = 183;
			this.barButtonItem4.Name = "barButtonItem4";
			// 
			// DisplayScale
			// 
			this.DisplayScale.Caption = "图幅比例尺";
			this.DisplayScale.Id = 184;
			this.DisplayScale.Name = "DisplayScale";
			this.DisplayScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDisplayScale_ItemClick);
			// 
			// WindowSync
			// 
			this.WindowSync.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.WindowSync.Caption = "多视图同步";
			this.WindowSync.Id = 185;
			this.WindowSync.Name = "WindowSync";
			this.WindowSync.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.WindowSync_DownChanged);
			// 
			// btnDisplayScale
			// 
			this.btnDisplayScale.Caption = "图幅比例尺";
			this.btnDisplayScale.Id = 186;
			this.btnDisplayScale.Name = "btnDisplayScale";
			this.btnDisplayScale.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDisplayScale_ItemClick);
			// 
			// btnProjection
			// 
			this.btnProjection.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.btnProjection.Caption = "投影";
			this.btnProjection.DropDownControl = this.popupProjection;
			this.btnProjection.Id = 187;
			this.btnProjection.Name = "btnProjection";
			this.btnProjection.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProjection_ItemClick);
			// 
			// ProjectionSettings
			// 
			this.ProjectionSettings.Caption = "投影设置";
			this.ProjectionSettings.Id = 188;
			this.ProjectionSettings.Name = "ProjectionSettings";
			this.ProjectionSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProjection_ItemClick);
			// 
			// ProjectionConvert
			// 
			this.ProjectionConvert.Caption = "投影转换";
			this.ProjectionConvert.Id = 189;
			this.ProjectionConvert.Name = "ProjectionConvert";
			this.ProjectionConvert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProjectionChange_ItemClick);
			// 
			// btnProjectionChange
			// 
			this.btnProjectionChange.Caption = "投影转换";
			this.btnProjectionChange.Id = 190;
			this.btnProjectionChange.Name = "btnProjectionChange";
			this.btnProjectionChange.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnProjectionChange_ItemClick);
			// 
			// bckiPanelLayer
			// 
			this.bckiPanelLayer.Caption = "图层";
			this.bckiPanelLayer.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.bckiPanelLayer.Checked = true;
			this.bckiPanelLayer.Id = 191;
			this.bckiPanelLayer.Name = "bckiPanelLayer";
			this.bckiPanelLayer.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bckiPanelLayer_CheckedChanged);
			// 
			// bckiPanelProperty
			// 
			this.bckiPanelProperty.Caption = "属性";
			this.bckiPanelProperty.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.bckiPanelProperty.Checked = true;
			this.bckiPanelProperty.Id = 192;
			this.bckiPanelProperty.Name = "bckiPanelProperty";
			this.bckiPanelProperty.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bckiPanelProperty_CheckedChanged);
			// 
			// bckiPanelStatistic
			// 
			this.bckiPanelStatistic.Caption = "统计";
			this.bckiPanelStatistic.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
			this.bckiPanelStatistic.Id = 193;
			this.bckiPanelStatistic.Name = "bckiPanelStatistic";
			this.bckiPanelStatistic.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.bckiPanelStatistic_CheckedChanged);
			// 
			// statusXY
			// 
			this.statusXY.Caption = "坐标";
			this.statusXY.Id = 194;
			this.statusXY.Name = "statusXY";
			// 
			// barButtonGroup1
			// 
			this.barButtonGroup1.Caption = "图层管理";
			this.barButtonGroup1.Id = 195;
			this.barButtonGroup1.Name = "barButtonGroup1";
			// 
			// barButtonGroup6
			// 
			this.barButtonGroup6.Caption = "多视图联动";
			this.barButtonGroup6.Id = 196;
			this.barButtonGroup6.Name = "barButtonGroup6";
			// 
			// bbtnCustom
			// 
			this.bbtnCustom.Caption = "自定义";
			this.bbtnCustom.Id = 197;
			this.bbtnCustom.Name = "bbtnCustom";
			this.bbtnCustom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnCustom_ItemClick);
			// 
			// barButtonItem7
			// 
			this.barButtonItem7.Caption = "barButtonItem7";
			this.barButtonItem7.Id = 198;
			this.barButtonItem7.Name = "barButtonItem7";
			// 
			// barButtonItem12
			// 
			this.barButtonItem12.Caption = "barButtonItem12";
			this.barButtonItem12.Id = 199;
			this.barButtonItem12.Name = "barButtonItem12";
			// 
			// barButtonItem13
			// 
			this.barButtonItem13.Caption = "barButtonItem13";
			this.barButtonItem13.Id = 200;
			this.barButtonItem13.Name = "barButtonItem13";
			// 
			// barButtonItem14
			// 
			this.barButtonItem14.Caption = "barButtonItem14";
			this.barButtonItem14.Id = 201;
			this.barButtonItem14.Name = "barButtonItem14";
			// 
			// barButtonItem15
			// 
			this.barButtonItem15.Caption = "barButtonItem15";
			this.barButtonItem15.Id = 202;
			this.barButtonItem15.Name = "barButtonItem15";
			// 
			// barButtonItem17
			// 
			this.barButtonItem17.Caption = "barButtonItem17";
			this.barButtonItem17.Id = 203;
			this.barButtonItem17.Name = "barButtonItem17";
			// 
			// barButtonItem18
			// 
			this.barButtonItem18.Caption = "barButtonItem18";
			this.barButtonItem18.Id = 204;
			this.barButtonItem18.Name = "barButtonItem18";
			// 
			// barButtonItem19
			// 
			this.barButtonItem19.Caption = "barButtonItem19";
			this.barButtonItem19.Id = 205;
			this.barButtonItem19.Name = "barButtonItem19";
			// 
			// barButtonGroup2
			// 
			this.barButtonGroup2.Caption = "barButtonGroup2";
			this.barButtonGroup2.Id = 206;
			this.barButtonGroup2.Name = "barButtonGroup2";
			// 
			// barCheckItem1
			// 
			this.barCheckItem1.Caption = "barCheckItem1";
			this.barCheckItem1.Id = 207;
			this.barCheckItem1.Name = "barCheckItem1";
			// 
			// barCheckItem2
			// 
			this.barCheckItem2.Caption = "barCheckItem2";
			this.barCheckItem2.Id = 208;
			this.barCheckItem2.Name = "barCheckItem2";
			// 
			// barEditItem1
			// 
			this.barEditItem1.Caption = "barEditItem1";
			this.barEditItem1.Edit = this.repositoryItemCheckEdit1;
			this.barEditItem1.Id = 209;
			this.barEditItem1.Name = "barEditItem1";
			// 
			// barEditItem2
			// 
			this.barEditItem2.Caption = "barEditItem2";
			this.barEditItem2.Edit = this.repositoryItemPopupGalleryEdit1;
			this.barEditItem2.Id = 210;
			this.barEditItem2.Name = "barEditItem2";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "barSubItem1";
			this.barSubItem1.Id = 211;
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barToggleSwitchItem1
			// 
			this.barToggleSwitchItem1.Caption = "barToggleSwitchItem1";
			this.barToggleSwitchItem1.Id = 212;
			this.barToggleSwitchItem1.Name = "barToggleSwitchItem1";
			// 
			// barLinkContainerItem1
			// 
			this.barLinkContainerItem1.Caption = "barLinkContainerItem1";
			this.barLinkContainerItem1.Id = 213;
			this.barLinkContainerItem1.Name = "barLinkContainerItem1";
			// 
			// ppcEditorMeshPack
			// 
			this.ppcEditorMeshPack.AutoHeight = false;
			this.ppcEditorMeshPack.Name = "ppcEditorMeshPack";
			this.ppcEditorMeshPack.PopupControl = this.ppcMeshPack;
			this.ppcEditorMeshPack.Closed += this.ppcEditorMeshPack_Closed;
			this.ppcEditorMeshPack.QueryDisplayText += this.ppcEditorMeshPack_QueryDisplayText;
			this.ppcEditorMeshPack.QueryResultValue += this.ppcEditorMeshPack_QueryResultValue;
			this.ppcEditorMeshPack.Popup += new System.EventHandler(this.ppcEditorMeshPack_Popup);
			// 
			// ppc3dLayerEdit
			// 
			this.ppc3dLayerEdit.AutoHeight = false;
			this.ppc3dLayerEdit.Name = "ppc3dLayerEdit";
			this.ppc3dLayerEdit.PopupControl = this.ppcMeshPack;
			this.ppc3dLayerEdit.QueryDisplayText += this.ppc3dLayerEdit_QueryDisplayText;
			this.ppc3dLayerEdit.QueryResultValue += this.ppc3dLayerEdit_QueryResultValue;
			this.ppc3dLayerEdit.Popup += new System.EventHandler(this.ppcEditorMeshPack_Popup);
			// 
			// repositoryItemPopupContainerEdit1
			// 
			this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
			// 
			// repositoryItemPopupContainerEdit2
			// 
			this.repositoryItemPopupContainerEdit2.Name = "repositoryItemPopupContainerEdit2";
			// 
			// repositoryItemPopupGalleryEdit1
			// 
			this.repositoryItemPopupGalleryEdit1.Name = "repositoryItemPopupGalleryEdit1";
			// 
			// repositoryItemBreadCrumbEdit1
			// 
			this.repositoryItemBreadCrumbEdit1.Name = "repositoryItemBreadCrumbEdit1";
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// ribbonPage1
			// 
			this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
			this.rpgFile,
			this.ribbonPageGroup1,
			this.ribbonPageGroup3,
			this.rpgDrawElement,
			this.rpgCurveOperate,
			this.ribbonPageGroup6,
			this.ribbonPageGroup7,
			this.rpgSetting,
			this.rgpViews,
			this.rpgCustom});
			this.ribbonPage1.Name = "ribbonPage1";
			this.ribbonPage1.Text = "绘图";
			// 
			// rpgFile
			// 
			this.rpgFile.ItemLinks.Add(this.btnSaveMain);
			this.rpgFile.ItemLinks.Add(this.btnImport);
			this.rpgFile.ItemLinks.Add(this.btnExport);
			this.rpgFile.ItemLinks.Add(this.btnTakeDataMain);
			this.rpgFile.ItemLinks.Add(this.btnMergeFile);
			this.rpgFile.ItemLinks.Add(this.btnPrintMap);
			this.rpgFile.ItemLinks.Add(this.btnExportImg);
			this.rpgFile.ItemLinks.Add(this.btnShareFile);
			this.rpgFile.Name = "rpgFile";
			this.rpgFile.Text = "文件";
			// 
			// ribbonPageGroup1
			// 
			this.ribbonPageGroup1.ItemLinks.Add(this.btnUndo);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnRedo);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnCopy);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnCut);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnPaste);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnDeleteMain);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnDeleteDuplicate);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnSelectMain);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnSearchMain);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnOrderTop);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnOrderBottom);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnOrderUp);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnOrderDown);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnElementPropertyMain);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnAlignMain);
			this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem80);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnRotation);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnPropertyZoomIn);
			this.ribbonPageGroup1.ItemLinks.Add(this.btnPropertyZoomOut);
			this.ribbonPageGroup1.Name = "ribbonPageGroup1";
			this.ribbonPageGroup1.Text = "编辑";
			// 
			// ribbonPageGroup3
			// 
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomIn);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomOut);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomAll);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomWindow);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomPan);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnZoomBack);
			this.ribbonPageGroup3.ItemLinks.Add(this.btnRefresh);
			this.ribbonPageGroup3.Name = "ribbonPageGroup3";
			this.ribbonPageGroup3.Text = "视图";
			// 
			// rpgDrawElement
			// 
			this.rpgDrawElement.ItemLinks.Add(this.btnToolDefault);
			this.rpgDrawElement.ItemLinks.Add(this.btnToolSelect);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawCurve);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawPoint);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawText);
			this.rpgDrawElement.ItemLinks.Add(this.btiWellGroup);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawShape);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawNetFrame);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawNetGrid);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawProportion);
			this.rpgDrawElement.ItemLinks.Add(this.btnDrawCrossPointMain);
			this.rpgDrawElement.Name = "rpgDrawElement";
			this.rpgDrawElement.Text = "绘图";
			// 
			// rpgCurveOperate
			// 
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveJoin);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveClose);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveReverse);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveTrim);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveBreakMain);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveExtend);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveNameMove);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveProcessMain);
			this.rpgCurveOperate.ItemLinks.Add(this.btnCurveFill);
			this.rpgCurveOperate.ItemLinks.Add(this.MergeCurve);
			this.rpgCurveOperate.ItemLinks.Add(this.bbtnJoinCurves);
			this.rpgCurveOperate.ItemLinks.Add(this.bbtnFaultBroaden);
			this.rpgCurveOperate.ItemLinks.Add(this.bbtnFaultSimplyfy);
			this.rpgCurveOperate.Name = "rpgCurveOperate";
			this.rpgCurveOperate.Text = "曲线处理";
			// 
			// ribbonPageGroup6
			// 
			this.ribbonPageGroup6.ItemLinks.Add(this.btnContourGenerateGrid);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnGridGenerateContour);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnGridSmooth);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnGridSetZValue);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnGridVolume);
			this.ribbonPageGroup6.ItemLinks.Add(this.bbtnMeshPack);
			this.ribbonPageGroup6.ItemLinks.Add(this.DelaunayButton);
			this.ribbonPageGroup6.ItemLinks.Add(this.bbtnVoronoi);
			this.ribbonPageGroup6.ItemLinks.Add(this.bbtnGridProgress);
			this.ribbonPageGroup6.ItemLinks.Add(this.KEDButtonItem);
			this.ribbonPageGroup6.ItemLinks.Add(this.bttonFacies);
			this.ribbonPageGroup6.ItemLinks.Add(this.bttonKedFaciesLine);
			this.ribbonPageGroup6.ItemLinks.Add(this.btnSetXyzClore);
			this.ribbonPageGroup6.ItemLinks.Add(this.bbtnReverseZ);
			this.ribbonPageGroup6.Name = "ribbonPageGroup6";
			this.ribbonPageGroup6.Text = "网格";
			// 
			// ribbonPageGroup7
			// 
			this.ribbonPageGroup7.ItemLinks.Add(this.btnCurveNameMain);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnCutOutMain);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnCutInMain);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnImageCutMain);
			this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItemShowVtk);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnAddMapLayer);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnMask);
			this.ribbonPageGroup7.ItemLinks.Add(this.bbtnOutline);
			this.ribbonPageGroup7.ItemLinks.Add(this.bbtnMineralRights);
			this.ribbonPageGroup7.ItemLinks.Add(this.btnSymbolManager);
			this.ribbonPageGroup7.ItemLinks.Add(this.barButtonItem1);
			this.ribbonPageGroup7.Name = "ribbonPageGroup7";
			this.ribbonPageGroup7.Text = "工具";
			// 
			// rpgSetting
			// 
			this.rpgSetting.ItemLinks.Add(this.btnShowCross);
			this.rpgSetting.ItemLinks.Add(this.btnHighLight);
			this.rpgSetting.ItemLinks.Add(this.btnBKGrid);
			this.rpgSetting.ItemLinks.Add(this.btnAntiAlias);
			this.rpgSetting.ItemLinks.Add(this.barSnapItem);
			this.rpgSetting.ItemLinks.Add(this.barButtonItem4);
			this.rpgSetting.ItemLinks.Add(this.btnDisplayScale);
			this.rpgSetting.ItemLinks.Add(this.btnProjection);
			this.rpgSetting.ItemLinks.Add(this.btnProjectionChange);
			this.rpgSetting.Name = "rpgSetting";
			this.rpgSetting.Text = "设置";
			// 
			// rgpViews
			// 
			this.rgpViews.ItemLinks.Add(this.bckiPanelLayer);
			this.rgpViews.ItemLinks.Add(this.bckiPanelProperty);
			this.rgpViews.ItemLinks.Add(this.bckiPanelStatistic);
			this.rgpViews.Name = "rgpViews";
			this.rgpViews.Text = "界面显示";
			// 
			// rpgCustom
			// 
			this.rpgCustom.Name = "rpgCustom";
			this.rpgCustom.ShowCaptionButton = true;
			this.rpgCustom.Text = "自定义";
			this.rpgCustom.CaptionButtonClick += new DevExpress.XtraBars.Ribbon.RibbonPageGroupEventHandler(this.rpgCustom_CaptionButtonClick);
			// 
			// ribbonStatusBar1
			// 
			this.ribbonStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ribbonStatusBar1.ItemLinks.Add(this.statusXY);
			this.ribbonStatusBar1.Location = new System.Drawing.Point(0, 690);
			this.ribbonStatusBar1.Name = "ribbonStatusBar1";
			this.ribbonStatusBar1.Ribbon = this.ribbonMain;
			this.ribbonStatusBar1.Size = new System.Drawing.Size(1280, 30);
			// 
			// ppmSave
			// 
			this.ppmSave.ItemLinks.Add(this.btnSave);
			this.ppmSave.ItemLinks.Add(this.btnSaveAs);
			this.ppmSave.Name = "ppmSave";
			this.ppmSave.Ribbon = this.ribbonMain;
			// 
			// ppmTakeData
			// 
			this.ppmTakeData.ItemLinks.Add(this.btnTakeDisplay);
			this.ppmTakeData.ItemLinks.Add(this.btnTakeSelected);
			this.ppmTakeData.ItemLinks.Add(this.btnTakePoints);
			this.ppmTakeData.ItemLinks.Add(this.btnTakeCurves);
			this.ppmTakeData.ItemLinks.Add(this.btnTakeFilled);
			this.ppmTakeData.ItemLinks.Add(this.btnTakeTexts);
			this.ppmTakeData.ItemLinks.Add(this.btnTakePurerCurves);
			this.ppmTakeData.ItemLinks.Add(this.btnTake2Xyz);
			this.ppmTakeData.ItemLinks.Add(this.btnTake2Symbol);
			this.ppmTakeData.Name = "ppmTakeData";
			this.ppmTakeData.Ribbon = this.ribbonMain;
			// 
			// popupMenu1
			// 
			this.popupMenu1.ItemLinks.Add(this.bbtnPlaneFigure);
			this.popupMenu1.ItemLinks.Add(this.bbtnWellFigure);
			this.popupMenu1.ItemLinks.Add(this.bbtnSectionFigure);
			this.popupMenu1.Name = "popupMenu1";
			this.popupMenu1.Ribbon = this.ribbonMain;
			// 
			// ppmDelete
			// 
			this.ppmDelete.ItemLinks.Add(this.btnDelete);
			this.ppmDelete.ItemLinks.Add(this.btnDeleteInRegion);
			this.ppmDelete.ItemLinks.Add(this.btnDeleteOutRegion);
			this.ppmDelete.Name = "ppmDelete";
			this.ppmDelete.Ribbon = this.ribbonMain;
			// 
			// ppmSelect
			// 
			this.ppmSelect.ItemLinks.Add(this.btnSelectAll);
			this.ppmSelect.ItemLinks.Add(this.btnSelectAllCurve);
			this.ppmSelect.ItemLinks.Add(this.btnSelectAllPoint);
			this.ppmSelect.Name = "ppmSelect";
			this.ppmSelect.Ribbon = this.ribbonMain;
			// 
			// ppmFind
			// 
			this.ppmFind.ItemLinks.Add(this.btnFind);
			this.ppmFind.ItemLinks.Add(this.btnReplace);
			this.ppmFind.ItemLinks.Add(this.btnFilter);
			this.ppmFind.Name = "ppmFind";
			this.ppmFind.Ribbon = this.ribbonMain;
			// 
			// ppmElementProperty
			// 
			this.ppmElementProperty.ItemLinks.Add(this.btnClearPointProperty);
			this.ppmElementProperty.ItemLinks.Add(this.btnSetPointPropert);
			this.ppmElementProperty.ItemLinks.Add(this.btnClearCurveProperty);
			this.ppmElementProperty.ItemLinks.Add(this.btnSetCurveProperty);
			this.ppmElementProperty.Name = "ppmElementProperty";
			this.ppmElementProperty.Ribbon = this.ribbonMain;
			// 
			// ppmAlign
			// 
			this.ppmAlign.ItemLinks.Add(this.btnAlignLeft);
			this.ppmAlign.ItemLinks.Add(this.btnAlignRight);
			this.ppmAlign.ItemLinks.Add(this.btnAlignTop);
			this.ppmAlign.ItemLinks.Add(this.btnAlignBottom);
			this.ppmAlign.ItemLinks.Add(this.btnAlignMiddle);
			this.ppmAlign.ItemLinks.Add(this.btnAlignCenter);
			this.ppmAlign.ItemLinks.Add(this.btnMirrorH);
			this.ppmAlign.ItemLinks.Add(this.btnMirrorV);
			this.ppmAlign.Name = "ppmAlign";
			this.ppmAlign.Ribbon = this.ribbonMain;
			// 
			// ppmCoodinate
			// 
			this.ppmCoodinate.ItemLinks.Add(this.btnCoordinateCalculate);
			this.ppmCoodinate.ItemLinks.Add(this.btnCoordinateExchange);
			this.ppmCoodinate.ItemLinks.Add(this.btnCoordinateAdjust4Point);
			this.ppmCoodinate.ItemLinks.Add(this.btnCoordinateAdjust2Point);
			this.ppmCoodinate.Name = "ppmCoodinate";
			this.ppmCoodinate.Ribbon = this.ribbonMain;
			// 
			// ppmArc
			// 
			this.ppmArc.ItemLinks.Add(this.btnDrawRectangle);
			this.ppmArc.ItemLinks.Add(this.btnDrawEllipse);
			this.ppmArc.ItemLinks.Add(this.btnDrawArc);
			this.ppmArc.ItemLinks.Add(this.btnDrawChord);
			this.ppmArc.ItemLinks.Add(this.btnDrawFan);
			this.ppmArc.ItemLinks.Add(this.btnDrawPentagon);
			this.ppmArc.Name = "ppmArc";
			this.ppmArc.Ribbon = this.ribbonMain;
			// 
			// ppmCrossPoint
			// 
			this.ppmCrossPoint.ItemLinks.Add(this.btnDrawCrossPoint);
			this.ppmCrossPoint.ItemLinks.Add(this.btnDrawFractionPoint);
			this.ppmCrossPoint.Name = "ppmCrossPoint";
			this.ppmCrossPoint.Ribbon = this.ribbonMain;
			// 
			// ppmCutBreak
			// 
			this.ppmCutBreak.ItemLinks.Add(this.btnCurveBreak);
			this.ppmCutBreak.ItemLinks.Add(this.btnCurveCut);
			this.ppmCutBreak.Name = "ppmCutBreak";
			this.ppmCutBreak.Ribbon = this.ribbonMain;
			// 
			// ppmCurveExtend
			// 
			this.ppmCurveExtend.ItemLinks.Add(this.btnCurveExtendSetting);
			this.ppmCurveExtend.Name = "ppmCurveExtend";
			this.ppmCurveExtend.Ribbon = this.ribbonMain;
			// 
			// ppmCurveProcess
			// 
			this.ppmCurveProcess.ItemLinks.Add(this.bbtnCurveNodeInsert);
			this.ppmCurveProcess.ItemLinks.Add(this.bbtnCurveNodeRedundant);
			this.ppmCurveProcess.ItemLinks.Add(this.bbtnCurveSmooth);
			this.ppmCurveProcess.ItemLinks.Add(this.bbtnShape2Curve);
			this.ppmCurveProcess.ItemLinks.Add(this.bbtnSurfaceCurveZ);
			this.ppmCurveProcess.ItemLinks.Add(this.SimplifyButton);
			this.ppmCurveProcess.Name = "ppmCurveProcess";
			this.ppmCurveProcess.Ribbon = this.ribbonMain;
			// 
			// ppmFillRegion
			// 
			this.ppmFillRegion.ItemLinks.Add(this.btnIntersectRegionFill);
			this.ppmFillRegion.ItemLinks.Add(this.btnLinkRegionFill);
			this.ppmFillRegion.ItemLinks.Add(this.btnAutoRegionFill);
			this.ppmFillRegion.Name = "ppmFillRegion";
			this.ppmFillRegion.Ribbon = this.ribbonMain;
			// 
			// ppmMergeCurve
			// 
			this.ppmMergeCurve.ItemLinks.Add(this.bbtnCurveCaculate);
			this.ppmMergeCurve.ItemLinks.Add(this.bbtnPolygonConnect);
			this.ppmMergeCurve.Name = "ppmMergeCurve";
			this.ppmMergeCurve.Ribbon = this.ribbonMain;
			// 
			// ppmCurveName
			// 
			this.ppmCurveName.ItemLinks.Add(this.btnCurveNameSet);
			this.ppmCurveName.ItemLinks.Add(this.btnContourNameSet);
			this.ppmCurveName.ItemLinks.Add(this.btnCurveName2Z);
			this.ppmCurveName.ItemLinks.Add(this.btnCurveNameFromZ);
			this.ppmCurveName.ItemLinks.Add(this.btnCurveNameFindEmpty);
			this.ppmCurveName.Name = "ppmCurveName";
			this.ppmCurveName.Ribbon = this.ribbonMain;
			// 
			// ppmCutOuter
			// 
			this.ppmCutOuter.ItemLinks.Add(this.btnCutOutRectangle);
			this.ppmCutOuter.ItemLinks.Add(this.btnCutOutPick);
			this.ppmCutOuter.Name = "ppmCutOuter";
			this.ppmCutOuter.Ribbon = this.ribbonMain;
			// 
			// ppmCutIn
			// 
			this.ppmCutIn.ItemLinks.Add(this.btnCutInRectangle);
			this.ppmCutIn.ItemLinks.Add(this.btnCutInPickup);
			this.ppmCutIn.Name = "ppmCutIn";
			this.ppmCutIn.Ribbon = this.ribbonMain;
			// 
			// ppmImageCut
			// 
			this.ppmImageCut.ItemLinks.Add(this.btnImageCutRectangle);
			this.ppmImageCut.ItemLinks.Add(this.btnImageCutEx);
			this.ppmImageCut.ItemLinks.Add(this.btnImageCutAll);
			this.ppmImageCut.ItemLinks.Add(this.btnImageCutWindow);
			this.ppmImageCut.ItemLinks.Add(this.btnImageCutPolygon);
			this.ppmImageCut.Name = "ppmImageCut";
			this.ppmImageCut.Ribbon = this.ribbonMain;
			// 
			// ppmGenerateGrid
			// 
			this.ppmGenerateGrid.ItemLinks.Add(this.bbtnDataGenerateGrid);
			this.ppmGenerateGrid.ItemLinks.Add(this.bbtnImageGenerateGrid);
			this.ppmGenerateGrid.Name = "ppmGenerateGrid";
			this.ppmGenerateGrid.Ribbon = this.ribbonMain;
			// 
			// ppmMeshPack
			// 
			this.ppmMeshPack.ItemLinks.Add(this.bbtnMeshPackForce);
			this.ppmMeshPack.ItemLinks.Add(this.bdtFaultLayer);
			this.ppmMeshPack.ItemLinks.Add(this.bdtBorderLayer);
			this.ppmMeshPack.Name = "ppmMeshPack";
			this.ppmMeshPack.Ribbon = this.ribbonMain;
			// 
			// ppmDelaunay
			// 
			this.ppmDelaunay.ItemLinks.Add(this.btnDelaunaySimple);
			this.ppmDelaunay.ItemLinks.Add(this.btnDelaunayConstraint);
			this.ppmDelaunay.Name = "ppmDelaunay";
			this.ppmDelaunay.Ribbon = this.ribbonMain;
			// 
			// ppmVoronoi
			// 
			this.ppmVoronoi.ItemLinks.Add(this.bbtnVoronoi1);
			this.ppmVoronoi.ItemLinks.Add(this.bbtnVoronoi2);
			this.ppmVoronoi.Name = "ppmVoronoi";
			this.ppmVoronoi.Ribbon = this.ribbonMain;
			// 
			// ppmGridEditorLayer
			// 
			this.ppmGridEditorLayer.ItemLinks.Add(this.btiGridContourLayer);
			this.ppmGridEditorLayer.ItemLinks.Add(this.bdiGridFaultLayer);
			this.ppmGridEditorLayer.ItemLinks.Add(this.btiGridControlPointLayer);
			this.ppmGridEditorLayer.ItemLinks.Add(this.btnOtherLineLayer);
			this.ppmGridEditorLayer.Name = "ppmGridEditorLayer";
			this.ppmGridEditorLayer.Ribbon = this.ribbonMain;
			this.ppmGridEditorLayer.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppmGridEditorLayer_BeforePopup);
			// 
			// ppmKEDGridEditorLayer
			// 
			this.ppmKEDGridEditorLayer.ItemLinks.Add(this.btiKedGridControlPointLayer);
			this.ppmKEDGridEditorLayer.ItemLinks.Add(this.btnKedOtherLineLayer);
			this.ppmKEDGridEditorLayer.Name = "ppmKEDGridEditorLayer";
			this.ppmKEDGridEditorLayer.Ribbon = this.ribbonMain;
			this.ppmKEDGridEditorLayer.BeforePopup += new System.ComponentModel.CancelEventHandler(this.ppmKEDGridEditorLayer_BeforePopup);
			// 
			// ppm3dShow
			// 
			this.ppm3dShow.ItemLinks.Add(this.btiDigEmptyLayer);
			this.ppm3dShow.ItemLinks.Add(this.btiBorderControlLayer);
			this.ppm3dShow.ItemLinks.Add(this.btiWellLayer);
			this.ppm3dShow.Name = "ppm3dShow";
			this.ppm3dShow.Ribbon = this.ribbonMain;
			// 
			// ppmGridSize
			// 
			this.ppmGridSize.ItemLinks.Add(this.btnBkGridSize);
			this.ppmGridSize.Name = "ppmGridSize";
			this.ppmGridSize.Ribbon = this.ribbonMain;
			// 
			// popupDisplay
			// 
			this.popupDisplay.ItemLinks.Add(this.DisplayScale);
			this.popupDisplay.ItemLinks.Add(this.WindowSync);
			this.popupDisplay.Name = "popupDisplay";
			this.popupDisplay.Ribbon = this.ribbonMain;
			// 
			// popupProjection
			// 
			this.popupProjection.ItemLinks.Add(this.ProjectionSettings);
			this.popupProjection.ItemLinks.Add(this.ProjectionConvert);
			this.popupProjection.Name = "popupProjection";
			this.popupProjection.Ribbon = this.ribbonMain;
			// 
			// ppmCustom
			// 
			this.ppmCustom.Name = "ppmCustom";
			this.ppmCustom.Ribbon = this.ribbonMain;
			// 
			// popupControlContainer1
			// 
			this.popupControlContainer1.Controls.Add(this.listBoxControl1);
			this.popupControlContainer1.Location = new System.Drawing.Point(0, 0);
			this.popupControlContainer1.Name = "popupControlContainer1";
			this.popupControlContainer1.Size = new System.Drawing.Size(120, 240);
			this.popupControlContainer1.TabIndex = 0;
			// 
			// listBoxControl1
			// 
			this.listBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxControl1.Location = new System.Drawing.Point(0, 0);
			this.listBoxControl1.Items.AddRange(new object[] { "无" });
			this.listBoxControl1.Name = "listBoxControl1";
			this.listBoxControl1.Size = new System.Drawing.Size(120, 240);
			this.listBoxControl1.TabIndex = 0;
			// 
			// ppcMeshPack
			// 
			this.ppcMeshPack.Controls.Add(this.trvLayer);
			this.ppcMeshPack.Controls.Add(this.panelControl1);
			this.ppcMeshPack.Location = new System.Drawing.Point(0, 0);
			this.ppcMeshPack.Name = "ppcMeshPack";
			this.ppcMeshPack.Size = new System.Drawing.Size(260, 360);
			this.ppcMeshPack.TabIndex = 0;
			// 
			// trvLayer
			// 
			this.trvLayer.CheckBoxes = true;
			this.trvLayer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trvLayer.Location = new System.Drawing.Point(0, 0);
			this.trvLayer.Name = "trvLayer";
			this.trvLayer.Size = new System.Drawing.Size(260, 320);
			this.trvLayer.TabIndex = 0;
			this.trvLayer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvLayer_NodeMouseDoubleClick);
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btnPopOK);
			this.panelControl1.Controls.Add(this.btnPopCancel);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl1.Location = new System.Drawing.Point(0, 320);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(260, 40);
			this.panelControl1.TabIndex = 1;
			// 
			// btnPopOK
			// 
			this.btnPopOK.Location = new System.Drawing.Point(90, 8);
			this.btnPopOK.Name = "btnPopOK";
			this.btnPopOK.Size = new System.Drawing.Size(75, 25);
			this.btnPopOK.TabIndex = 0;
			this.btnPopOK.Text = "确定";
			this.btnPopOK.Click += new System.EventHandler(this.btnPopOK_Click);
			// 
			// btnPopCancel
			// 
			this.btnPopCancel.Location = new System.Drawing.Point(175, 8);
			this.btnPopCancel.Name = "btnPopCancel";
			this.btnPopCancel.Size = new System.Drawing.Size(75, 25);
			this.btnPopCancel.TabIndex = 1;
			this.btnPopCancel.Text = "取消";
			this.btnPopCancel.Click += new System.EventHandler(this.btnPopCancel_Click);
			// 
			// dockManager1
			// 
			this.dockManager1.Form = this;
			this.dockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
			this.dcpLayer,
			this.panelContainer1,
			this.dcpStatistic});
			this.dockManager1.TopZIndexControls.AddRange(new string[] {
			"DevExpress.XtraBars.BarDockControl",
			"DevExpress.XtraBars.StandaloneBarDockControl",
			"System.Windows.Forms.MenuStrip",
			"System.Windows.Forms.StatusStrip",
			"System.Windows.Forms.StatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonControl",
			"DevExpress.XtraBars.Navigation.OfficeNavigationBar",
			"DevExpress.XtraBars.Navigation.TileNavPane",
			"DevExpress.XtraBars.TabFormControl",
			"DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
			"DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
			// 
			// dcpLayer
			// 
			this.dcpLayer.Controls.Add(this.dockPanel1_Container);
			this.dcpLayer.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dcpLayer.ID = new System.Guid("fa7b504c-9a9e-4ff3-8cd5-180d9b08639b");
			this.dcpLayer.Location = new System.Drawing.Point(0, 158);
			this.dcpLayer.Name = "dcpLayer";
			this.dcpLayer.OriginalSize = new System.Drawing.Size(200, 200);
			this.dcpLayer.Size = new System.Drawing.Size(200, 532);
			this.dcpLayer.Text = "图层";
			// 
			// dockPanel1_Container
			// 
			this.dockPanel1_Container.Location = new System.Drawing.Point(4, 26);
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			this.dockPanel1_Container.Size = new System.Drawing.Size(191, 502);
			this.dockPanel1_Container.TabIndex = 0;
			// 
			// panelContainer1
			// 
			this.panelContainer1.Controls.Add(this.dcpProperty);
			this.panelContainer1.Controls.Add(this.dcpCreate);
			this.panelContainer1.ActiveChild = this.dcpProperty;
			this.panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
			this.panelContainer1.ID = new System.Guid("99982af3-9d6f-40e0-b4be-59d9065a9f4f");
			this.panelContainer1.Location = new System.Drawing.Point(1000, 158);
			this.panelContainer1.Name = "panelContainer1";
			this.panelContainer1.OriginalSize = new System.Drawing.Size(280, 200);
			this.panelContainer1.Size = new System.Drawing.Size(280, 532);
			this.panelContainer1.Tabbed = true;
			this.panelContainer1.Text = "panelContainer1";
			// 
			// dcpProperty
			// 
			this.dcpProperty.Controls.Add(this.controlContainer1);
			this.dcpProperty.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dcpProperty.ID = new System.Guid("b9ba2232-aee2-413a-9779-3b44fbaa7626");
			this.dcpProperty.Location = new System.Drawing.Point(5, 26);
			this.dcpProperty.Name = "dcpProperty";
			this.dcpProperty.OriginalSize = new System.Drawing.Size(271, 480);
			this.dcpProperty.Size = new System.Drawing.Size(271, 480);
			this.dcpProperty.Text = "属性";
			// 
			// controlContainer1
			// 
			this.controlContainer1.Location = new System.Drawing.Point(0, 0);
			this.controlContainer1.Name = "controlContainer1";
			this.controlContainer1.Size = new System.Drawing.Size(271, 480);
			this.controlContainer1.TabIndex = 0;
			// 
			// dcpCreate
			// 
			this.dcpCreate.Controls.Add(this.controlContainer2);
			this.dcpCreate.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
			this.dcpCreate.ID = new System.Guid("b810ceb6-1d6c-49d6-b430-daed3d2eea12");
			this.dcpCreate.Location = new System.Drawing.Point(5, 26);
			this.dcpCreate.Name = "dcpCreate";
			this.dcpCreate.OriginalSize = new System.Drawing.Size(271, 480);
			this.dcpCreate.Size = new System.Drawing.Size(271, 480);
			this.dcpCreate.Text = "成图";
			// 
			// controlContainer2
			// 
			this.controlContainer2.Location = new System.Drawing.Point(0, 0);
			this.controlContainer2.Name = "controlContainer2";
			this.controlContainer2.Size = new System.Drawing.Size(271, 480);
			this.controlContainer2.TabIndex = 0;
			// 
			// dcpStatistic
			// 
			this.dcpStatistic.Controls.Add(this.dockPanel2_Container);
			this.dcpStatistic.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
			this.dcpStatistic.FloatVertical = true;
			this.dcpStatistic.ID = new System.Guid("b651f3f3-5a24-467d-a03d-5f16deb3abe8");
			this.dcpStatistic.Location = new System.Drawing.Point(200, 490);
			this.dcpStatistic.Name = "dcpStatistic";
			this.dcpStatistic.OriginalSize = new System.Drawing.Size(200, 200);
			this.dcpStatistic.Size = new System.Drawing.Size(800, 200);
			this.dcpStatistic.Text = "统计";
			this.dcpStatistic.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
			// 
			// dockPanel2_Container
			// 
			this.dockPanel2_Container.Location = new System.Drawing.Point(4, 30);
			this.dockPanel2_Container.Name = "dockPanel2_Container";
			this.dockPanel2_Container.Size = new System.Drawing.Size(792, 166);
			this.dockPanel2_Container.TabIndex = 0;
			// 
			// UCDrawEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dcpStatistic);
			this.Controls.Add(this.dcpLayer);
			this.Controls.Add(this.panelContainer1);
			this.Controls.Add(this.ribbonStatusBar1);
			this.Controls.Add(this.ribbonMain);
			this.Name = "UCDrawEdit";
			this.Size = new System.Drawing.Size(1280, 720);
			this.Load += new System.EventHandler(this.UCDrawEdit_Load);
			((System.ComponentModel.ISupportInitialize)(this.ribbonMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppcEditorMeshPack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppc3dLayerEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupGalleryEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemBreadCrumbEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmSave)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmTakeData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmDelete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmSelect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmFind)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmElementProperty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmAlign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCoodinate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmArc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCrossPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutBreak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveExtend)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveProcess)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmFillRegion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmMergeCurve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCurveName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutOuter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCutIn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmImageCut)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGenerateGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmMeshPack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmDelaunay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmVoronoi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGridEditorLayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmKEDGridEditorLayer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppm3dShow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmGridSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupDisplay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupProjection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppmCustom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ppcMeshPack)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.popupControlContainer1.ResumeLayout(false);
			this.ppcMeshPack.ResumeLayout(false);
			this.panelControl1.ResumeLayout(false);
			this.dcpLayer.ResumeLayout(false);
			this.dockPanel1_Container.ResumeLayout(false);
			this.panelContainer1.ResumeLayout(false);
			this.dcpProperty.ResumeLayout(false);
			this.controlContainer1.ResumeLayout(false);
			this.dcpCreate.ResumeLayout(false);
			this.controlContainer2.ResumeLayout(false);
			this.dcpStatistic.ResumeLayout(false);
			this.dockPanel2_Container.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void SetVtkMainMesh(IntPtr pMash)
		{
			VtkMainMesh = pMash;
			LayerControl.VtkMainMesh = pMash;
			mainView.MainMeshLayer3D = mainView.ViewControl.Geo.GetLayerByMainMesh3D(pMash);
		}
		public String GetMainMeshLayer()
		{
			return mainView.MainMeshLayer3D;
		}
		public IntPtr LoadVtkMainMesh()
		{
			String mainMeshLayer3D = mainView.ViewControl.Geo.GetMainMeshLayer3D();
			if (String.IsNullOrEmpty(mainMeshLayer3D))
			{
				return IntPtr.Zero;
			}
			else
			{
				IntPtr vtkMain = mainView.ViewControl.Geo.GetMainMeshByLayer3D(mainMeshLayer3D);
				if (vtkMain == IntPtr.Zero)
				{
					return IntPtr.Zero;
				}
				else
				{
					UCDraw.Drawer drawer = DrawerView.ViewControl.Drawer;
					drawer.SetVtkMainMeshEvent?.Invoke(drawer.DrawFileName, vtkMain);
					return vtkMain;
				}
			}
		}
		public void LoadLayerSetting()
		{
			HoleLayer = mainView.ViewControl.Geo.GetFaultLayer3D();
			BorderControlLayer = mainView.ViewControl.Geo.GetBorderLayer3D();
			WellLayer = mainView.ViewControl.Geo.GetWellLayer3D();
			btiDigEmptyLayer.EditValue = HoleLayer;
			btiBorderControlLayer.EditValue = BorderControlLayer;
			btiWellLayer.EditValue = WellLayer;
		}
		public NewFileSavedHandler NewFileSavedEvent { get; set; }
		public FileClosedEventHandler FileClosedEvent { get; set; }
		public CloseVtkHandler CloseVtkEvent { get; set; }
		public ShowVtkEventHandler ShowVtkEvent { get; set; }

		public DockPanel LayerPanel
		{
			get
			{
				return layerPanel;
			}
			set
			{
				layerPanel = value;
				try
				{
					if (value != this.dcpLayer)
					{
						if (dcpLayer.Parent.Controls.Count == 1)
						{
							this.Controls.Remove(dcpLayer.Parent);
						}
						else
						{
							dockManager1.RemovePanel(this.dcpLayer);
						}
					}
				}
				finally
				{
				}
			}
		}
		public DockPanel PropertyPanel { get { return propertyPanel; } set {
				propertyPanel = value;
				if (value != this.dcpProperty)
				{
					if (dcpProperty.Parent.Controls.Count == 1)
					{
						this.Controls.Remove(dcpProperty.Parent);
					}
					else if (dcpProperty.Parent.Controls.Count == 2 && dcpProperty.Parent.Controls.Contains(this.dcpCreate))
					{
						dockManager1.RemovePanel((DockPanel)dcpProperty.Parent);
					}
					else
					{
						dockManager1.RemovePanel(this.dcpProperty);
					}
				}
			} }
		public DockPanel CreateMapPanel { get { return createMapPanel; } set {
				createMapPanel = value; 
				if (value != this.dcpCreate)
				{
					if (dcpCreate.Parent.Controls.Count == 1)
					{
						this.Controls.Remove(dcpCreate.Parent);
					}
					else if (dcpCreate.Parent.Controls.Count == 2 && dcpCreate.Parent.Controls.Contains(this.dcpCreate))
					{
						dockManager1.RemovePanel((DockPanel)dcpCreate.Parent);
					}
					else
					{
						dockManager1.RemovePanel(this.dcpCreate);
					}
				}
			} }
		public DockPanel StatisticPanel { get { return statisticPanel; } set {
				statisticPanel = value;
				if (dcpStatistic != value)
				{
					if (dcpStatistic.Parent.Controls.Count == 1)
					{
						this.Controls.Remove(dcpStatistic.Parent);
					}
					else
					{
						dockManager1.RemovePanel(this.dcpStatistic);
					}
				}
			} }
		public RibbonStatusBar DrawerStatusBar { get { return drawerStatusBar; } set { drawerStatusBar = value; } }

		public string FileFullName { get => mainView.FileFullName; set{  mainView.FileFullName = value; } }
		public bool EnableMeshPack
		{
			get { return mainView.EnableMeshPack; }
			set
			{ 
				mainView.EnableMeshPack = value;
				if (bbtnMeshPack.Down != mainView.EnableMeshPack)
				{
					bbtnMeshPack.Down = mainView.EnableMeshPack;
				}
			}
		}

		public event EventHandler<EventArgs> ShowStatisticResult;
		public event FileModifyEventHandle FileModifiedEvent;

		public bool StatusBarVisible
		{
			get => ribbonStatusBar1.Visible;
			set => ribbonStatusBar1.Visible = value;
		}

		public bool ViewGroupVisible
		{
			get => rgpViews.Visible;
			set => rgpViews.Visible= value;
		}
		public EventHandler<EventArgs> DrawerGotFocus
		{
			get
			{
				if (mainView!=null)
				{
					return mainView.DrawerGotFocus;
				}
				else
				{
					return null;
				}
			}
			set
			{
				if (mainView!=null)
				{
					mainView.DrawerGotFocus = value;
				}
			}
		}
		public EventHandler<System.ComponentModel.PropertyChangedEventArgs> LayerSelected
		{
			get
			{
				return DrawerView?.LayerSelected;
			}
			set
			{
				if (DrawerView!=null)
				{
					DrawerView.LayerSelected = value;
				}
			}
		}
		public LayerSelectedNotifyWithStatusHandler LayerSelectedNotify2dWithStatus { get; set; }
		public event OpenNewFileHandler OpenNewFile;
		
		public DevExpress.XtraBars.Ribbon.RibbonPage RibbonDraw { get { return ribbonPage1; } }

		public bool StatisticPanelVisible
		{
			get
			{
				return StatisticPanel.Visibility == DockVisibility.Visible ? true : false;
			}
			set
			{
				try
				{
					if (value)
					{
						StatisticPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
					}
					else
					{
						StatisticPanel.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
					}
				}
				catch { }
			}
		}
	}
}
