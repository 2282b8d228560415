/*
 * Checks an action's path on the calling thread, then, on the main window's thread, passes the
 * active drawing's engine and the path to the reader that the public handler chose. It reloads the
 * layer tree and redraws the view only when that reader reports success.
 */
using AI.AgentIntegration;

namespace IxnoNia.Services
{
    /// <summary>
    /// The well module: imports well files into the active drawing through its engine.
    /// </summary>
    public class ImportService : ServiceBase
    {
        public ImportService(IAppEnvironment env) : base(env)
        {
        }

        public Task<AppActionResult> ImportWellPointsAsync(AppAction action)
        {
            return ImportAsync(action, (geo, path) => geo.ImportWellPoints(path));
        }

        public Task<AppActionResult> ImportWellCurvesAsync(AppAction action)
        {
            return ImportAsync(action, (geo, path) => geo.ImportWellCurves(path));
        }

        /// <summary>
        /// Either precondition failure returns a completed failed task without touching the UI. A
        /// false from the reader becomes a failure naming the path, and success carries the path as
        /// its data.
        /// </summary>
        private Task<AppActionResult> ImportAsync(AppAction action, Func<GeoSigmaDrawLib.GeoSigmaXY, string, bool> import)
        {
            string path = GetParameter(action, "path");
            if (path == null)
            {
                return Task.FromResult(MissingParameter("path"));
            }
            if (!File.Exists(path))
            {
                return Task.FromResult(AppActionResult.Fail($"文件不存在: {path}"));
            }
            return OnUIAsync(() =>
            {
                var draw = env.ActiveUCDrawEdit;
                var geo = env.ActiveGeo;
                if (geo == null)
                {
                    return AppActionResult.Fail(NoDrawingMessage);
                }
                if (!import(geo, path))
                {
                    return AppActionResult.Fail($"导入失败: {path}");
                }
                draw.DrawerView.LoadLayerTree();
                draw.DrawerView.ToolRedraw();
                return Success(path);
            });
        }
    }
}
