using AI.AgentIntegration;
using GeoSigma.UCDraw.UC;
using GeoSigmaDrawLib;

namespace IxnoNia.Services
{
    /// <summary>
    /// The gridding module: XYZ data is loaded and its X, Y and Z columns matched here, then
    /// handed through the import folder to the active drawing's PanelGraph, which grids it into
    /// the output file. PanelGraph's GriddingFinished merges that file into the drawing.
    /// </summary>
    public class GriddingModuleService : ServiceBase
    {
        private static readonly char[] separators = { ' ', '\t', ',', ';' };

        private readonly string importFolder;
        private readonly string outputFile;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private List<string> columns;
        private List<string[]> rows;
        private string xColumn, yColumn, zColumn;
        private string importedFile;

        public GriddingModuleService(IAppEnvironment env, string importFolder, string outputFile) : base(env)
        {
            this.importFolder = importFolder;
            this.outputFile = outputFile;
        }

        /// <summary>
        /// Reads an XYZ text file: one row a line, with values split by spaces, tabs, commas or
        /// semicolons. A first line that is not all numbers names the columns; otherwise they are
        /// named X, Y, Z, then C4, C5 and so on.
        /// </summary>
        public Task<AppActionResult> LoadXyzAsync(AppAction action)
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
            var lines = File.ReadAllLines(path)
                .Select(line => line.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                .Where(values => values.Length > 0)
                .ToList();
            if (lines.Count == 0)
            {
                return Task.FromResult(AppActionResult.Fail($"文件没有数据: {path}"));
            }
            bool hasHeader = lines[0].Any(value => !double.TryParse(value, out _));
            columns = hasHeader
                ? lines[0].ToList()
                : Enumerable.Range(0, lines[0].Length).Select(i => i < 3 ? "XYZ"[i].ToString() : "C" + (i + 1)).ToList();
            rows = lines.Skip(hasHeader ? 1 : 0).ToList();
            xColumn = yColumn = zColumn = null;
            importedFile = null;
            return Task.FromResult(Success(new { Columns = columns, RowCount = rows.Count }));
        }

        public Task<AppActionResult> GetColumnsAsync(AppAction action)
        {
            return Task.FromResult(columns == null ? NoData() : Success(columns));
        }

        /// <summary>
        /// The column names and the first N rows, N being the 'rows' parameter (10 without it).
        /// </summary>
        public Task<AppActionResult> PreviewDataAsync(AppAction action)
        {
            if (columns == null)
            {
                return Task.FromResult(NoData());
            }
            string countText = GetParameter(action, "rows");
            int count = 10;
            if (countText != null && (!int.TryParse(countText, out count) || count < 0))
            {
                return Task.FromResult(AppActionResult.Fail($"'rows' 参数无效: {countText}"));
            }
            return Task.FromResult(Success(new { Columns = columns, Rows = rows.Take(count).ToList(), RowCount = rows.Count }));
        }

        /// <summary>
        /// Sets which columns are X, Y and Z from the 'x', 'y' and 'z' parameters. Without one, the
        /// column of that name is taken.
        /// </summary>
        public Task<AppActionResult> MatchColumnsAsync(AppAction action)
        {
            if (columns == null)
            {
                return Task.FromResult(NoData());
            }
            var matched = new List<string>();
            foreach (string axis in new[] { "x", "y", "z" })
            {
                string column = GetParameter(action, axis)
                    ?? columns.FirstOrDefault(c => string.Equals(c, axis, StringComparison.OrdinalIgnoreCase));
                if (column == null)
                {
                    return Task.FromResult(MissingParameter(axis));
                }
                if (!columns.Contains(column))
                {
                    return Task.FromResult(AppActionResult.Fail($"列不存在: {column}"));
                }
                matched.Add(column);
            }
            xColumn = matched[0];
            yColumn = matched[1];
            zColumn = matched[2];
            return Task.FromResult(Success(new { X = xColumn, Y = yColumn, Z = zColumn }));
        }

        public Task<AppActionResult> GetParametersAsync(AppAction action)
        {
            return Task.FromResult(Success(new Dictionary<string, object>(parameters)));
        }

        /// <summary>
        /// Every parameter given is kept for the next gridding run.
        /// </summary>
        public Task<AppActionResult> SetParametersAsync(AppAction action)
        {
            if (action.Parameters == null || action.Parameters.Count == 0)
            {
                return Task.FromResult(AppActionResult.Fail("缺少网格化参数"));
            }
            foreach (var parameter in action.Parameters)
            {
                parameters[parameter.Key] = parameter.Value;
            }
            return Task.FromResult(Success(new Dictionary<string, object>(parameters)));
        }

        /// <summary>
        /// Writes the matched X, Y and Z values into the import folder and hands that file to the
        /// active drawing's PanelGraph.
        /// </summary>
        public Task<AppActionResult> ImportAsync(AppAction action)
        {
            if (columns == null)
            {
                return Task.FromResult(NoData());
            }
            if (xColumn == null)
            {
                return Task.FromResult(AppActionResult.Fail("尚未匹配 X、Y、Z 列"));
            }
            return OnUIAsync(() =>
            {
                PanelGraph panel = ActivePanelGraph(out AppActionResult failure);
                if (panel == null)
                {
                    return failure;
                }
                int x = columns.IndexOf(xColumn), y = columns.IndexOf(yColumn), z = columns.IndexOf(zColumn);
                Directory.CreateDirectory(importFolder);
                string file = Path.Combine(importFolder, "gridding.xyz");
                File.WriteAllLines(file, rows.Where(row => row.Length > Math.Max(x, Math.Max(y, z)))
                    .Select(row => $"{row[x]} {row[y]} {row[z]}"));
                if (!panel.ImportXyz(file))
                {
                    return AppActionResult.Fail($"导入失败: {file}");
                }
                importedFile = file;
                return Success(file);
            });
        }

        /// <summary>
        /// Has PanelGraph grid the imported data, with the parameters set, into the output file.
        /// </summary>
        public Task<AppActionResult> RunAsync(AppAction action)
        {
            if (importedFile == null)
            {
                return Task.FromResult(AppActionResult.Fail("尚未导入网格化数据"));
            }
            return OnUIAsync(() =>
            {
                PanelGraph panel = ActivePanelGraph(out AppActionResult failure);
                if (panel == null)
                {
                    return failure;
                }
                foreach (var parameter in parameters)
                {
                    panel.Parameters[parameter.Key] = parameter.Value;
                }
                if (!panel.RunGridding(outputFile))
                {
                    return AppActionResult.Fail("成图未完成");
                }
                return Success(outputFile);
            });
        }

        public Task<AppActionResult> AddScaleBarAsync(AppAction action)
        {
            return AddAsync(geo => geo.AddScaleBar());
        }

        public Task<AppActionResult> AddLegendAsync(AppAction action)
        {
            return AddAsync(geo => geo.AddLegend());
        }

        public Task<AppActionResult> AddBorderAsync(AppAction action)
        {
            return AddAsync(geo => geo.AddBorder());
        }

        private Task<AppActionResult> AddAsync(Func<GeoSigmaXY, bool> add)
        {
            return OnUIAsync(() =>
            {
                GeoSigmaXY geo = env.ActiveGeo;
                if (geo == null)
                {
                    return AppActionResult.Fail("添加失败: " + NoDrawingMessage);
                }
                if (!add(geo))
                {
                    return AppActionResult.Fail("添加失败");
                }
                env.ActiveUCDrawEdit.DrawerView.ToolRedraw();
                return Success();
            });
        }

        private PanelGraph ActivePanelGraph(out AppActionResult failure)
        {
            var draw = env.ActiveUCDrawEdit;
            failure = null;
            if (draw == null)
            {
                failure = AppActionResult.Fail("当前界面不存在或不是平面图，无法获取成图面板，请新建图件或者打开");
            }
            else if (draw.GraphControl == null)
            {
                failure = AppActionResult.Fail("成图面板不存在，无法成图");
            }
            return draw?.GraphControl;
        }

        private static AppActionResult NoData() => AppActionResult.Fail("尚未加载数据");
    }
}
