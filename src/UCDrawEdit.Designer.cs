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
				if (value != createMapPanel)
				{
					if (createMapPanel.Parent.Controls.Count == 1)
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
