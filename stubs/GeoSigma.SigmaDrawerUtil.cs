// Stand-in for the drawing engine's GeoSigma.SigmaDrawerUtil library: the engine's configuration, a section/key/value
// store kept in DrawerConfig.ini next to the program, and its global settings.
using System.Globalization;

namespace GeoSigma.SigmaDrawerUtil
{
    public partial class DrawerConfig
    {
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DrawerConfig.ini");
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>();

        private DrawerConfig()
        {
            if (!File.Exists(path))
            {
                return;
            }
            Dictionary<string, string> section = null;
            foreach (string line in File.ReadAllLines(path).Select(l => l.Trim()))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = Section(line.Substring(1, line.Length - 2));
                }
                else if (section != null && line.Contains("="))
                {
                    section[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
                }
            }
        }

        public static DrawerConfig Instance { get; } = new DrawerConfig();

        private Dictionary<string, string> Section(string name)
        {
            if (!sections.TryGetValue(name, out Dictionary<string, string> section))
            {
                section = new Dictionary<string, string>();
                sections[name] = section;
            }
            return section;
        }

        public T FindConfigValue<T>(string section, string key, T defaultValue)
        {
            EngineLog.Call(nameof(FindConfigValue), section, key, defaultValue);
            return Section(section).TryGetValue(key, out string value)
                ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture)
                : defaultValue;
        }

        public void SetConfigValue(string section, string key, bool value)
        {
            EngineLog.Call(nameof(SetConfigValue), section, key, value);
            Section(section)[key] = value.ToString();
        }

        public void Save()
        {
            EngineLog.Call(nameof(Save), path);
            File.WriteAllLines(path, sections.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value.Select(v => v.Key + "=" + v.Value))));
        }
    }

    public partial class DrawerGlobalConfig
    {
        public static DrawerGlobalConfig Instance { get; } = new DrawerGlobalConfig();

        public MeshNodeConfig MeshNode { get; } = new MeshNodeConfig();

        public partial class MeshNodeConfig
        {
            public bool AntiAliasingEnable { get; set; }
        }
    }
}
