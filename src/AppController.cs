/*
 * Routes agent-issued actions to handler methods and keeps one shared application state for them.
 * A single, lazily created controller builds the navigation, file-tab, gridding and import
 * services. It passes itself to each service so they can read the main form, the state and the
 * active drawing editor through IAppEnvironment. It then fills a map from action type to handler
 * by scanning its own methods for ActionHandlerAttribute. ExecuteAsync looks up the handler and
 * awaits it, turning exceptions and unknown types into failed results. Most handlers forward to a
 * service and, on success, record the command and raise StateChanged. AvaloniaBootstrapper
 * installs the controller for the AI module and sets up Avalonia without a message loop.
 */
using AI.AgentIntegration;
using Avalonia;
using DevExpress.XtraBars.Docking2010.Views;
using GeoSigma.ExternalShowService;
using GeoSigma.UCDraw.UC;
using GeoSigmaDrawLib;
using KESymbolLibManage.ShowUCForm;
using Microsoft.Extensions.DependencyInjection;
using IxnoNia.Services;
using RiverPortray.RiverUserControlLib.Classes;
using RiverPortray.RiverUserControlLib.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using UCDraw.UC;
using UCDraw.UC.UControl;

namespace IxnoNia
{
    /// <summary>
    /// IAppEnvironment is implemented explicitly, so the members the services read are reachable
    /// only through that interface.
    /// </summary>
    public class AppController : IAppController, IAppEnvironment
    {
        // 1. 定义服务实例
        private readonly NavigationService navigationService;
        /// <summary>
        /// Each service is created once in the constructor with this controller as its environment,
        /// so all of them reach the same AppState and the same active document.
        /// </summary>
        private readonly FileTabService fileTabService;
        private readonly GriddingModuleService griddingModuleService;
        private readonly ImportService importService;

        // ✅ 新增：状态变更事件
        public event EventHandler<AppState> StateChanged;

        /// <summary>
        /// Null when MainForm is unset, the tabbed view is missing, no document is active, or the
        /// active document's control is not a UCDrawEdit.
        /// </summary>
        private UCDrawEdit ActiveUCDrawEdit => MainForm?.TabbedView1?.ActiveDocument?.Control as UCDrawEdit;

        private GeoSigmaXY ActivateUCDrawEditGeo => ActiveUCDrawEdit?.DrawerView?.ViewControl?.Geo;

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode runs the private constructor once, on first use of
        /// Instance, even if several threads race for it.
        /// </summary>
        private static readonly Lazy<AppController> lazy =
            new Lazy<AppController>(() => new AppController());

        public static AppController Instance => lazy.Value;

        /// <summary>
        /// Never replaced, so the object returned by GetCurrentState or passed to StateChanged
        /// reflects every later change.
        /// </summary>
        private readonly AppState state = new AppState();

        /// <summary>
        /// Action 类型 → 方法体 映射表
        /// </summary>
        private readonly Dictionary<AppActionType, Func<AppAction, Task<AppActionResult>>> actionMap =
            new Dictionary<AppActionType, Func<AppAction, Task<AppActionResult>>>();

        /// <summary>
        /// Services are built before RegisterHandlers runs. MainForm has not been assigned yet, so
        /// a service reading IAppEnvironment.MainForm during construction sees null.
        /// </summary>
        private AppController()
        {
            // 1. 先初始化服务实例
            navigationService = new NavigationService(this);
            fileTabService = new FileTabService(this);
            // Besides the controller, the gridding service receives two fixed path strings.
            griddingModuleService = new GriddingModuleService(this, "E:/import","E:/output.kev");
            importService = new ImportService(this);
            // 2. 再注册 Action 处理器
            RegisterHandlers();
        }


        /// <summary>
        /// 主窗体引用（用于 Invoke）
        /// </summary>
        public FormMain MainForm { get; set; }

        /// <summary>
        /// 获取当前应用程序状态（供 UI 或其他模块调用）
        /// </summary>
        public AppState GetCurrentState()
        {
            // ✅ 每次调用时同步最新的 UI 状态
            RefreshUIState();
            return state;
        }

        /// <summary>
        /// 反射扫描所有 [ActionHandler] 标记的方法，建立映射
        /// </summary>
        private void RegisterHandlers()
        {
            // Public and non-public instance methods are scanned, which picks up the protected
            // handlers below; static methods are not included.
            var methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            foreach (var method in methods)
            {
                // With inherit set to false, only attributes declared directly on the method
                // count, and only the first one returned is used.
                var attr = method.GetCustomAttributes(typeof(ActionHandlerAttribute), false)
                                .FirstOrDefault() as ActionHandlerAttribute;
                if (attr != null)
                {
                    try
                    {
                        // A method whose signature is not exactly Func<AppAction,
                        // Task<AppActionResult>> is not mapped, so its action type later falls
                        // through to the unsupported-type failure.
                        var del = (Func<AppAction, Task<AppActionResult>>)
                                  Delegate.CreateDelegate(typeof(Func<AppAction, Task<AppActionResult>>), this, method);
                        // Indexer assignment means a second handler for the same type replaces the
                        // first without error, in whatever order GetMethods returns them.
                        actionMap[attr.ActionType] = del;
                    }
                    catch (ArgumentException)
                    {
                        // 忽略非法签名
                    }
                }
            }
        }

        /// <summary>
        /// 主调度入口
        /// </summary>
        public async Task<AppActionResult> ExecuteAsync(AppAction action)
        {
            // A null action throws here, outside the try, so that exception reaches the caller
            // unconverted.
            if (actionMap.TryGetValue(action.Action, out var handler))
            {
                try
                {
                    // Because the call and the await are both inside the try, synchronous throws
                    // are caught too, such as a null MainForm in Undo or a null Parameters
                    // dictionary in SwitchTabTo.
                    var result = await handler(action);
                    return result;
                }
                catch (Exception ex)
                {
                    // Only the message survives; the exception type and stack are dropped, and
                    // state is not stamped.
                    return AppActionResult.Fail($"执行异常: {ex.Message}");
                }
            }

            return AppActionResult.Fail($"未支持的操作类型: {action.Action}");
        }

        /// <summary>
        /// 保存文件：不弹窗
        /// </summary>
        [ActionHandler(AppActionType.SaveFile)]
        protected async Task<AppActionResult> SaveFileAsync(AppAction action)
        {
            var result = await fileTabService.SaveFileAsync(action);
            // State is stamped only on success, so a failed save leaves LastCommand and the
            // timestamp unchanged.
            if (result.Success)
            {
                UpdateState("SaveFile");
            }
            return result;
        }


        /// <summary>
        /// 描述当前应用状态 — 供 LLM 了解当前界面状态
        /// </summary>
        [ActionHandler(AppActionType.DescribeState)]
        protected Task<AppActionResult> DescribeStateAsync(AppAction action)
        {
            // A read-only query, forwarded without stamping, so LastCommand still names the
            // previous change.
            return navigationService.DescribeStateAsync(action);
        }

        [ActionHandler(AppActionType.SetBusy)]
        protected async Task<AppActionResult> SetBusyAsync(AppAction action)
        {
            var result = await navigationService.SetBusyAsync(action);
            // This handler stamps state whatever the service returned, and UpdateState records the
            // result as success either way.
            UpdateState("SetBusy");
            return result;
        }

        /// <summary>
        /// 导航到主页面 — 关闭所有浮动窗体并激活主界面
        /// </summary>
        [ActionHandler(AppActionType.Navigate)]
        protected async Task<AppActionResult> NavigateAsync(AppAction action)
        {
            var result = await navigationService.NavigateAsync(action);
            if (result.Success)
            {
                UpdateState("Navigate");
            }
            return result;
        }

        /// <summary>
        /// 返回上一步 — 像浏览器的后退按钮一样回退 DevExpress TabbedView 的导航历史
        /// </summary>
        [ActionHandler(AppActionType.NavigateBack)]
        protected async Task<AppActionResult> NavigateBackAsync(AppAction action)
        {
            var result = await navigationService.NavigateBackAsync(action);
            if (result.Success)
            {
                UpdateState("NavigateBack");
            }
            return result;
        }

        /// <summary>
        /// 进入下一步 — 像浏览器的前进按钮一样在导航历史中前进
        /// </summary>
        [ActionHandler(AppActionType.NavigateForward)]
        protected async Task<AppActionResult> NavigateForwardAsync(AppAction action)
        {
            var result = await navigationService.NavigateForwardAsync(action);
            if (result.Success)
            {
                UpdateState("NavigateForward");
            }
            return result;
        }

        /// <summary>
        /// 切换中心面板 Tab 页（grid=图件编辑, node=节点树, class=色标, pattern=图案）
        /// </summary>
        [ActionHandler(AppActionType.SwitchTab)]
        protected Task<AppActionResult> SwitchTabAsync(AppAction action)
        {
            return Task.FromResult(SwitchTabTo(action));
        }

        /// <summary>
        /// 关闭所有已打开的文件 — 逐一调用各模块已有的关闭接口
        /// </summary>
        [ActionHandler(AppActionType.CloseAllFiles)]
        protected async Task<AppActionResult> CloseAllFilesAsync(AppAction action)
        {
            var result = await fileTabService.CloseAllFilesAsync(action);
            if (result.Success)
            {
                UpdateState("CloseAllFiles");
            }
            return result;
        }

        /// <summary>
        /// 获取当前所有 Tab 标签名及其是否对应已加载数据
        /// </summary>
        [ActionHandler(AppActionType.GetOpenTabs)]
        protected Task<AppActionResult> GetOpenTabsAsync(AppAction action)
        {
            return navigationService.GetOpenTabsAsync(action);
        }

        /// <summary>
        /// 关闭单个文件 — 根据文件类型（成图 KED / 符号库 KSLS / 柱状图）自动选择对应的关闭方式
        /// </summary>
        [ActionHandler(AppActionType.CloseFile)]
        protected async Task<AppActionResult> CloseFileAsync(AppAction action)
        {
            var result = await fileTabService.CloseFileAsync(action);
            if (result.Success)
            {
                UpdateState("CloseFile");
            }
            return result;
        }

        /// <summary>
        /// 撤销上一步操作 — 调用图件编辑视图的撤销功能
        /// </summary>
        [ActionHandler(AppActionType.Undo)]
        protected Task<AppActionResult> UndoAsync(AppAction action)
        {
            // 获取当前激活的图件编辑控件
            
            var edit = ActiveUCDrawEdit;
            // A non-null editor implies MainForm is set, since ActiveUCDrawEdit is reached through
            // it.
            if (edit == null)
                return Task.FromResult(Fail("当前没有打开任何图件"));

            // Control.Invoke runs the undo on the UI thread and blocks until it completes, so the
            // stamp below follows the finished undo.
            MainForm.Invoke(() =>
            {
                // 调用图件编辑视图的撤销功能
                edit.DrawerView?.ToolUndo();
                
            });
            // Stamped and reported as success even when DrawerView is null and nothing was undone.
            UpdateState("Undo");
            return Task.FromResult(Success());
        }

        /// <summary>
        /// 重做已撤销的操作 — 调用图件编辑视图的重做功能
        /// </summary>
        [ActionHandler(AppActionType.Redo)]
        protected Task<AppActionResult> RedoAsync(AppAction action)
        {
            // 获取当前激活的图件编辑控件
            var edit = ActiveUCDrawEdit;
            if (edit == null)
                return Task.FromResult(Fail("当前没有打开任何图件"));

            // Uses the same blocking UI-thread call and unconditional success as UndoAsync.
            MainForm.Invoke(() =>
            {
                // 调用图件编辑视图的重做功能
                edit.DrawerView?.ToolRedo();
            });
            UpdateState("Redo");
            return Task.FromResult(Success());
        }

        /// <summary>
        /// 刷新当前页面 — 重新显示当前激活的 Tab 页
        /// </summary>
        [ActionHandler(AppActionType.Refresh)]
        protected async Task<AppActionResult> RefreshAsync(AppAction action)
        {
            var result = await navigationService.RefreshAsync(action);
            if (result.Success)
            {
                UpdateState("Refresh");
            }
            return result;
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        [ActionHandler(AppActionType.Exit)]
        protected Task<AppActionResult> ExitAsync(AppAction action)
        {
            return navigationService.ExitAsync(action);
        }

        /// <summary>
        /// 重命名文件
        /// </summary>
        [ActionHandler(AppActionType.RenameFile)]
        protected async Task<AppActionResult> RenameFileAsync(AppAction action)
        {
            var result = await fileTabService.RenameFileAsync(action);
            if (result.Success)
            {
                UpdateState("RenameFile");
            }
            return result;
        }

        /// <summary>
        /// 全部保存 — 将所有已修改但未保存的文件一次性保存
        /// </summary>
        [ActionHandler(AppActionType.SaveAll)]
        protected Task<AppActionResult> SaveAllAsync(AppAction action)
        {
            // No UpdateState call here, so saving everything neither changes LastCommand nor
            // raises StateChanged.
            return fileTabService.SaveAllAsync(action);
        }

        /// <summary>
        /// 获取网格化模块的当前参数配置
        /// </summary>
        [ActionHandler(AppActionType.GriddingModuleGetParameters)]
        protected Task<AppActionResult> GriddingModuleGetParametersAsync(AppAction action)
        {
            return griddingModuleService.GetParametersAsync(action);
        }

        /// <summary>
        /// 设置网格化模块的参数配置
        /// </summary>
        [ActionHandler(AppActionType.GriddingModuleSetParameters)]
        protected Task<AppActionResult> GriddingModuleSetParametersAsync(AppAction action)
        {
            return griddingModuleService.SetParametersAsync(action);
        }

        /// <summary>
        /// 获取网格化模块当前数据的列信息
        /// </summary>
        [ActionHandler(AppActionType.GriddingModuleGetColumns)]
        protected Task<AppActionResult> GrddingModuleGetColumns(AppAction action)
        {
            return griddingModuleService.GetColumnsAsync(action);
        }

        /// <summary>
        /// 打开指定文件和对应的 Tab 窗口
        /// </summary>
        [ActionHandler(AppActionType.OpenFile)]
        protected Task<AppActionResult> OpenFile(AppAction action)
        {
            // The service's OpenFile is synchronous and runs on the calling thread; its result is
            // wrapped in a completed task.
            var result = fileTabService.OpenFile(action);
            if (result.Success)
            {
                UpdateState("OpenFile");
            }
            return Task.FromResult(result);
        }

        /// <summary>
        /// 重新加载当前激活文件
        /// </summary>
        [ActionHandler(AppActionType.ReloadFile)]
        protected Task<AppActionResult> ReloadFile(AppAction action)
        {
            // A fresh action with only its type set is passed on, so parameters on the incoming
            // action are not forwarded, and state is not stamped.
            return Task.FromResult(fileTabService.ReloadFile(new AppAction { Action = AppActionType.ReloadFile }));
        }

        /// <summary>
        /// 切换到指定 Tab
        /// </summary>
        protected AppActionResult SwitchTabTo(AppAction action)
        {
            // A missing key gives a failed result, while a null Parameters dictionary throws and
            // becomes an exception failure in ExecuteAsync.
            if (!action.Parameters.TryGetValue("tab", out object tabObj))
                return Fail("缺少 'tab' 参数");

            // Any value is accepted through ToString, so the number 2 becomes "2"; whether it
            // names a real tab is decided by MainForm.ActivateTab.
            string tab = tabObj.ToString();

            // The setter runs on the UI thread and blocks until the tab switch completes, before
            // the state is stamped.
            MainForm.Invoke(() => MainForm.ActivateTab = tab);

            UpdateState("SwitchTab");
            return Success();
        }

        [ActionHandler(AppActionType.AddScaleBar)]
        protected Task<AppActionResult> AddScaleBar(AppAction action)
        {
            return griddingModuleService.AddScaleBarAsync(action);
        }

        [ActionHandler(AppActionType.AddBorder)]
        protected Task<AppActionResult> AddBorder(AppAction action)
        {
            return griddingModuleService.AddBorderAsync(action);
        }

        [ActionHandler(AppActionType.AddLegend)]
        protected Task<AppActionResult> AddLegend(AppAction action)
        {
            return griddingModuleService.AddLegendAsync(action);
        }

        /// <summary>
        /// 状态更新（建议最后调用）
        /// </summary>
        private void UpdateState(string lastCommand)
        {
            // LastResult is written as success unconditionally; each handler decides whether to
            // call this at all.
            state.Agent.LastCommand = lastCommand;
            state.Agent.LastResult = "success";
            state.System.LastActionTimeUtc = DateTime.UtcNow;

            // ✅ 广播状态变更事件
            StateChanged?.Invoke(this, state);
        }


        /// <summary>
        /// 刷新 UI 状态字段（每次 GetCurrentState 时调用）
        /// </summary>
        private void RefreshUIState()
        {
            // MainForm is dereferenced without a check, so GetCurrentState throws
            // NullReferenceException until MainForm has been assigned.
            state.UI.OpenTabs = MainForm.OpenTabs;
            state.UI.ActiveTab = MainForm.ActivateTab;
        }

        /// <summary>
        /// The gridding, preview and well-import handlers from here on forward to their service
        /// without stamping state.
        /// </summary>
        [ActionHandler(AppActionType.GriddingModuleLoadXyz)]
        protected async Task<AppActionResult> GriddingModuleLoadXyzAsync(AppAction action)
        {
            return await griddingModuleService.LoadXyzAsync(action);
        }

        [ActionHandler(AppActionType.GriddingModuleMatchColumns)]
        protected Task<AppActionResult> GriddingModuleMatchColumnsAsync(AppAction action)
        {
            return griddingModuleService.MatchColumnsAsync(action);
        }

        [ActionHandler(AppActionType.GriddingModuleImport)]
        protected async Task<AppActionResult> GriddingModuleImportAsync(AppAction action)
        {
            return await griddingModuleService.ImportAsync(action);
        }


        [ActionHandler(AppActionType.GriddingModuleRun)]
        protected async Task<AppActionResult> GriddingModuleRunAsync(AppAction action)
        {
            return await griddingModuleService.RunAsync(action);
        }

        /// <summary>
        /// 预览当前加载的数据前 N 行（列名 + 数据行）供 LLM 进行分析
        /// </summary>
        [ActionHandler(AppActionType.GriddingPreviewData)]
        protected Task<AppActionResult> GriddingPreviewData(AppAction action)
        {
            return griddingModuleService.PreviewDataAsync(action);
        }

        /// <summary>
        /// 井模块 — 导入井位/点数据文件
        /// </summary>
        [ActionHandler(AppActionType.WellModuleImportWellPoints)]
        protected Task<AppActionResult> WellModuleImportWellPointsAsync(AppAction action)
        {
            return importService.ImportWellPointsAsync(action);
        }

        /// <summary>
        /// 井模块 — 导入井曲线数据文件
        /// </summary>
        [ActionHandler(AppActionType.WellModuleImportCurves)]
        protected Task<AppActionResult> WellModuleImportCurvesAsync(AppAction action)
        {
            return importService.ImportWellCurvesAsync(action);
        }

        /// <summary>
        /// Fail leaves Data null, and Success leaves Message unset.
        /// </summary>
        private AppActionResult Success(object data = null) =>
            new AppActionResult { Success = true, Data = data };

        private AppActionResult Fail(string message) =>
            new AppActionResult { Success = false, Message = message };

        /// <summary>
        /// Each read re-evaluates the null-conditional chains, so services get whichever tab is
        /// active at that moment.
        /// </summary>
        FormMain IAppEnvironment.MainForm => MainForm;
        AppState IAppEnvironment.State => state;
        UCDrawEdit IAppEnvironment.ActiveUCDrawEdit => ActiveUCDrawEdit;
        GeoSigmaXY IAppEnvironment.ActiveGeo => ActivateUCDrawEditGeo;

        /// <summary>
        /// Unlike the null-returning properties, this throws InvalidOperationException with a
        /// user-facing message when there is no active draw editor or it has no graph panel.
        /// </summary>
        private PanelGraph GetActivePanelGraph()
        {
            if (ActiveUCDrawEdit == null)
            {
                throw new InvalidOperationException("当前界面不存在或不是平面图，无法获取成图面板，请新建图件或者打开");
            }
            if (ActiveUCDrawEdit.GraphControl == null)
            {
                throw new InvalidOperationException("成图面板不存在，无法成图");
            }
            return ActiveUCDrawEdit.GraphControl;
        }
    }

    public static class AvaloniaBootstrapper
    {
        /// <summary>
        /// Set only after all three steps succeed; if one throws, the next call repeats every step,
        /// including Avalonia setup.
        /// </summary>
        private static bool isInitialized = false;

        public static void EnsureInitialized()
        {
            if (isInitialized) return;

            // 1. 注入 IAppController
            AI.AgentIntegration.AppControllerHolder.Instance = IxnoNia.AppController.Instance;

            // 2. 初始化 Avalonia（不启动消息循环）
            InitializeAvalonia();

            // 3. 初始化 AI 模块
            InitializeAIModule();

            isInitialized = true;
        }

        private static void InitializeAvalonia()
        {
            // SetupWithoutStarting creates the AI.App instance and sets Application.Current
            // without running a main loop, which InitializeAIModule relies on.
            Avalonia.AppBuilder.Configure<AI.App>()
                .UsePlatformDetect()
                .SetupWithoutStarting();
        }

        private static void InitializeAIModule()
        {
            // This cast succeeds only because InitializeAvalonia configured AI.App first; called
            // earlier, Application.Current would not be an AI.App.
            var app = (AI.App)Avalonia.Application.Current;
            // GetRequiredService throws if no IChatBackend is registered; a backend of another
            // type makes the as-cast null, and Initialize is then skipped silently.
            var kernel = app.ServiceProvider.GetRequiredService<AI.Interface.IChatBackend>() as AI.Service.KernelService;
            // GetService returns null when no notifier is registered, and that null is passed to
            // Initialize.
            var notifier = app.ServiceProvider.GetService<AI.Interface.IFormRequestNotifier>();
            kernel?.Initialize(IxnoNia.AppController.Instance, notifier);
        }
    }
}
