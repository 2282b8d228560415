// Stand-in for the AI assistant module (Avalonia): the language-model service is not available, so the chat window
// takes app actions written as JSON, runs them through IAppController and answers with their results.
namespace AI.AgentIntegration
{
    public enum AppActionType
    {
        SaveFile,
        DescribeState,
        SetBusy,
        Navigate,
        NavigateBack,
        NavigateForward,
        SwitchTab,
        CloseAllFiles,
        GetOpenTabs,
        CloseFile,
        Undo,
        Redo,
        Refresh,
        Exit,
        RenameFile,
        SaveAll,
        GriddingModuleGetParameters,
        GriddingModuleSetParameters,
        GriddingModuleGetColumns,
        OpenFile,
        ReloadFile,
        AddScaleBar,
        AddBorder,
        AddLegend,
        GriddingModuleLoadXyz,
        GriddingModuleMatchColumns,
        GriddingModuleImport,
        GriddingModuleRun,
        GriddingPreviewData,
        WellModuleImportWellPoints,
        WellModuleImportCurves
    }

    public class AppAction
    {
        public AppActionType Action { get; set; }

        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }

    public class AppActionResult
    {
        public bool Success { get; set; }

        public object Data { get; set; }

        public string Message { get; set; }

        public static AppActionResult Fail(string message)
        {
            return new AppActionResult { Success = false, Message = message };
        }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class ActionHandlerAttribute : Attribute
    {
        public ActionHandlerAttribute(AppActionType actionType)
        {
            ActionType = actionType;
        }

        public AppActionType ActionType { get; }
    }

    public class AppState
    {
        public AgentState Agent { get; } = new AgentState();

        public SystemState System { get; } = new SystemState();

        public UIState UI { get; } = new UIState();
    }

    public class AgentState
    {
        public string LastCommand { get; set; }

        public string LastResult { get; set; }
    }

    public class SystemState
    {
        public DateTime LastActionTimeUtc { get; set; }
    }

    public class UIState
    {
        public List<string> OpenTabs { get; set; }

        public string ActiveTab { get; set; }
    }

    public interface IAppController
    {
        Task<AppActionResult> ExecuteAsync(AppAction action);

        AppState GetCurrentState();

        event EventHandler<AppState> StateChanged;
    }

    public static class AppControllerHolder
    {
        public static IAppController Instance { get; set; }
    }
}

namespace AI.Interface
{
    public interface IChatBackend
    {
        Task<string> ReplyAsync(string text);
    }

    public interface IFormRequestNotifier
    {
    }
}

namespace AI.Service
{
    using AI.AgentIntegration;
    using AI.Interface;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class FormRequestNotifier : IFormRequestNotifier
    {
    }

    public class KernelService : IChatBackend
    {
        private IAppController controller;

        public void Initialize(IAppController controller, IFormRequestNotifier notifier)
        {
            this.controller = controller;
        }

        public async Task<string> ReplyAsync(string text)
        {
            JObject json;
            try
            {
                json = JObject.Parse(text);
            }
            catch (JsonException)
            {
                json = null;
            }
            if (json == null || json["Action"] == null)
            {
                return "No language model is connected here. This assistant takes app actions written as JSON, "
                    + "for example {\"Action\":\"GetOpenTabs\"} or {\"Action\":\"SwitchTab\",\"Parameters\":{\"tab\":\"grid\"}}. "
                    + "Actions: " + string.Join(", ", Enum.GetNames(typeof(AppActionType))) + ".";
            }

            AppAction action;
            try
            {
                action = json.ToObject<AppAction>();
            }
            catch (JsonException ex)
            {
                return "Not a valid action: " + ex.Message;
            }
            if (controller == null)
            {
                return "No application is connected to the assistant.";
            }

            AppActionResult result = await controller.ExecuteAsync(action);
            return "Success: " + (result.Success ? "true" : "false") + Environment.NewLine
                + "Message: " + result.Message + Environment.NewLine
                + "Data: " + JsonConvert.SerializeObject(result.Data);
        }
    }
}

namespace AI.ViewModels
{
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using AI.Interface;

    public class Message
    {
        public Message(string role, string text)
        {
            Role = role;
            Text = text;
        }

        public string Role { get; }

        public string Text { get; }
    }

    public class MainWindowViewModel : INotifyPropertyChanged
    {
        private readonly IChatBackend backend;
        private string input = "";

        public MainWindowViewModel(IChatBackend backend)
        {
            this.backend = backend;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<Message> Messages { get; } = new ObservableCollection<Message>();

        public string Input
        {
            get => input;
            set
            {
                input = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Input)));
            }
        }

        public async Task SendAsync()
        {
            string text = Input?.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Input = "";
            Messages.Add(new Message("user", text));
            string reply;
            try
            {
                reply = await backend.ReplyAsync(text);
            }
            catch (Exception ex)
            {
                reply = "Error: " + ex.Message;
            }
            Messages.Add(new Message("assistant", reply));
        }
    }
}

namespace AI.Views
{
    using Avalonia;
    using Avalonia.Controls;
    using Avalonia.Controls.Templates;
    using Avalonia.Data;
    using Avalonia.Input;
    using Avalonia.Interactivity;
    using Avalonia.Media;
    using Avalonia.Threading;
    using AI.ViewModels;

    public class MainWindow : Window
    {
        private readonly ScrollViewer scroll;

        public MainWindow()
        {
            Title = "AI";
            Width = 520;
            Height = 640;

            var messages = new ItemsControl
            {
                ItemTemplate = new FuncDataTemplate<Message>((m, ns) => new SelectableTextBlock
                {
                    Text = m.Role + ": " + m.Text,
                    TextWrapping = TextWrapping.Wrap,
                    FontWeight = m.Role == "user" ? FontWeight.SemiBold : FontWeight.Normal,
                    Margin = new Thickness(0, 0, 0, 8)
                })
            };
            messages.Bind(ItemsControl.ItemsSourceProperty, new Binding(nameof(MainWindowViewModel.Messages)));
            scroll = new ScrollViewer { Content = messages, Margin = new Thickness(8) };

            var input = new TextBox { Watermark = "{\"Action\":\"GetOpenTabs\"}" };
            input.Bind(TextBox.TextProperty, new Binding(nameof(MainWindowViewModel.Input)) { Mode = BindingMode.TwoWay });
            input.AddHandler(KeyDownEvent, async (s, e) =>
            {
                if (e.Key == Key.Enter)
                {
                    e.Handled = true;
                    await SendAsync();
                }
            }, RoutingStrategies.Tunnel);

            var send = new Button { Content = "Send", Margin = new Thickness(8, 0, 0, 0) };
            send.Click += async (s, e) => await SendAsync();

            var bottom = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(send, Dock.Right);
            bottom.Children.Add(send);
            bottom.Children.Add(input);

            var root = new DockPanel();
            DockPanel.SetDock(bottom, Dock.Bottom);
            root.Children.Add(bottom);
            root.Children.Add(scroll);
            Content = root;
        }

        private async Task SendAsync()
        {
            if (DataContext is MainWindowViewModel viewModel)
            {
                await viewModel.SendAsync();
                Dispatcher.UIThread.Post(() => scroll.ScrollToEnd(), DispatcherPriority.Background);
            }
        }
    }
}

namespace AI
{
    using Avalonia;
    using Avalonia.Themes.Fluent;
    using Microsoft.Extensions.DependencyInjection;
    using AI.Interface;
    using AI.Service;
    using AI.ViewModels;

    public class App : Application
    {
        public App()
        {
            var services = new ServiceCollection();
            services.AddSingleton<IChatBackend, KernelService>();
            services.AddSingleton<IFormRequestNotifier, FormRequestNotifier>();
            services.AddSingleton<MainWindowViewModel>();
            ServiceProvider = services.BuildServiceProvider();
        }

        public IServiceProvider ServiceProvider { get; }

        public override void Initialize()
        {
            Styles.Add(new FluentTheme());
        }
    }
}
