/*
 * Answers app actions about the main window: reporting its page and documents, toggling the wait
 * cursor, closing floating documents and moving to the grid page, stepping through document
 * history, redrawing, and closing the form. Any parameter is read and checked on the calling
 * thread. The work then runs through OnUIAsync, which blocks on the main window's Invoke, so each
 * returned task is already complete when it is handed back.
 */
using AI.AgentIntegration;

namespace IxnoNia.Services
{
    public class NavigationService : ServiceBase
    {
        public NavigationService(IAppEnvironment env) : base(env)
        {
        }

        /// <summary>
        /// The page shown, the open documents, and the active document with its file.
        /// </summary>
        public Task<AppActionResult> DescribeStateAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                var view = MainForm.TabbedView1;
                var documents = view.Documents.Select(doc => doc.Caption).ToList();
                string active = view.ActiveDocument == null ? "无" : view.ActiveDocument.Caption;
                string file = env.ActiveUCDrawEdit?.FileFullName;
                // The active caption falls back to the fixed placeholder when no document is
                // active, and the drawing's file path is added in parentheses only when it is
                // non-empty.
                if (!string.IsNullOrEmpty(file))
                {
                    active += $" ({file})";
                }
                return Success($"当前页面: {MainForm.ActivateTab}; 打开的文档({documents.Count}): {string.Join(", ", documents)}; 当前文档: {active}");
            });
        }

        public Task<AppActionResult> SetBusyAsync(AppAction action)
        {
            string busyText = GetParameter(action, "busy");
            if (busyText == null)
            {
                return Task.FromResult(MissingParameter("busy"));
            }
            // bool.TryParse takes true or false in any letter case; anything else, such as 1 or
            // yes, fails here before the UI thread is involved.
            if (!bool.TryParse(busyText, out bool busy))
            {
                return Task.FromResult(AppActionResult.Fail($"'busy' 参数无效: {busyText}"));
            }
            return OnUIAsync(() =>
            {
                MainForm.UseWaitCursor = busy;
                return Success(busy);
            });
        }

        /// <summary>
        /// Closes the floating documents, then activates the main window and its grid page.
        /// </summary>
        public Task<AppActionResult> NavigateAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                // The floating documents are copied first because closing one can change the
                // collection being walked.
                foreach (var doc in MainForm.TabbedView1.FloatDocuments.ToList())
                {
                    MainForm.TabbedView1.Controller.Close(doc);
                }
                MainForm.Activate();
                MainForm.ActivateTab = "grid";
                return Success();
            });
        }

        public Task<AppActionResult> NavigateBackAsync(AppAction action)
        {
            return WalkHistoryAsync(-1, "没有可返回的文档");
        }

        public Task<AppActionResult> NavigateForwardAsync(AppAction action)
        {
            return WalkHistoryAsync(1, "没有可前进的文档");
        }

        private Task<AppActionResult> WalkHistoryAsync(int step, string endMessage)
        {
            return OnUIAsync(() =>
            {
                // A null from WalkHistory becomes a failure carrying the caller's end message;
                // otherwise the caption of the document it returns is the data.
                var doc = MainForm.WalkHistory(step);
                return doc == null ? AppActionResult.Fail(endMessage) : Success(doc.Caption);
            });
        }

        /// <summary>
        /// Each centre page's key, and whether it holds loaded data: only the grid page holds
        /// documents.
        /// </summary>
        public Task<AppActionResult> GetOpenTabsAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                bool hasDocuments = MainForm.TabbedView1.Documents.Any();
                // Example: with two documents open, the grid key gets HasData true and every other
                // key false; with none open, all are false.
                var tabs = MainForm.OpenTabs.Select(tab => new { Name = tab, HasData = tab == "grid" && hasDocuments }).ToList();
                return Success(tabs);
            });
        }

        public Task<AppActionResult> RefreshAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                env.ActiveUCDrawEdit?.DrawerView?.ToolRedraw();
                MainForm.ActivateTab = MainForm.ActivateTab;
                MainForm.Refresh();
                return Success(MainForm.ActivateTab);
            });
        }

        public Task<AppActionResult> ExitAsync(AppAction action)
        {
            return OnUIAsync(() =>
            {
                MainForm.Close();
                // The form's closing handlers can cancel Close, so the exit counts as done only if
                // the form is disposed afterwards.
                return MainForm.IsDisposed ? Success() : AppActionResult.Fail("退出已取消");
            });
        }
    }
}
