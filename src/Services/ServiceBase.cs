using AI.AgentIntegration;

namespace IxnoNia.Services
{
    /// <summary>
    /// Shared by the services that AppController builds. They get the controller as
    /// IAppEnvironment before MainForm is set, so they read it only when they run, and they do
    /// their UI work on the main window's thread.
    /// </summary>
    public abstract class ServiceBase
    {
        protected const string NoDrawingMessage = "当前没有打开任何图件";

        protected readonly IAppEnvironment env;

        protected ServiceBase(IAppEnvironment env)
        {
            this.env = env;
        }

        protected FormMain MainForm => env.MainForm;

        protected static AppActionResult Success(object data = null) =>
            new AppActionResult { Success = true, Data = data };

        /// <summary>
        /// The parameter's text, or null when it is absent.
        /// </summary>
        protected static string GetParameter(AppAction action, string name)
        {
            if (action.Parameters != null && action.Parameters.TryGetValue(name, out object value) && value != null)
            {
                return value.ToString();
            }
            return null;
        }

        protected static AppActionResult MissingParameter(string name) =>
            AppActionResult.Fail($"缺少 '{name}' 参数");

        /// <summary>
        /// Runs the work on the UI thread and hands back its result.
        /// </summary>
        protected AppActionResult OnUI(Func<AppActionResult> work)
        {
            return (AppActionResult)MainForm.Invoke(work);
        }

        protected Task<AppActionResult> OnUIAsync(Func<AppActionResult> work)
        {
            return Task.FromResult(OnUI(work));
        }
    }
}
