/*
 * Saves one menu group and its items as XML in the application's startup folder, and loads them
 * back, by running XmlSerializer over CustomMenu itself. LoadItems copies the deserialized group
 * name and item list into the current instance. SaveItems writes the current instance over the
 * same file.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace IxnoNia
{
    /// <summary>
    /// 菜单组
    /// </summary>
    public class CustomMenu
    {
        public string GroupName { get; set; }
        public List<CustomMenuItem> MenuItems { get; set; }

        /// <summary>
        /// A private field, so XmlSerializer neither writes nor reads it; the constructor replaces
        /// it with the full path under the startup folder.
        /// </summary>
        string strFile = "CustomMenu.xml";

        public CustomMenu()
        {
            strFile = Path.Combine(Application.StartupPath, "CustomMenu.xml");

            MenuItems = new List<CustomMenuItem>();
        }

        /// <summary>
        /// Returns false, with GroupName and MenuItems unchanged, when the file is missing, its
        /// encoding cannot be detected, or deserialization throws.
        /// </summary>
        public bool LoadItems()
        {
            if (!File.Exists(strFile))
                return false;

            UtfUnknown.DetectionResult result = UtfUnknown.CharsetDetector.DetectFromFile(strFile); 
            // An empty file, or one whose encoding is not found, cannot be parsed.
            if (result.Detected == null)
                return false;

            using (StreamReader reader = new StreamReader(strFile,result.Detected.Encoding))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(CustomMenu));
                    // Deserializing runs the public constructor for a temporary instance, and only
                    // its group name and items are copied over.
                    CustomMenu menu = xs.Deserialize(reader) as CustomMenu;

                    GroupName = menu.GroupName;
                    MenuItems = menu.MenuItems;
                }
                catch
                {
                    return false;
                }
            }

            return true;
        }

        public bool SaveItems()
        {
            XmlWriterSettings xs = new XmlWriterSettings();
            xs.Indent = true;
            xs.IndentChars = "    ";
            xs.NewLineChars = "\r\n";
            // The stream writer below uses the same Encoding.Default, and LoadItems detects the
            // encoding on read instead of assuming it.
            xs.Encoding = Encoding.Default;

            //写XML数据到文件中
            using (System.IO.StreamWriter sw = new StreamWriter(strFile, false, Encoding.Default))
            {
                using (XmlWriter writer = XmlWriter.Create(sw, xs))
                {
                    try
                    {
                        XmlSerializer xs1 = new XmlSerializer(typeof(CustomMenu));
                        xs1.Serialize(writer, this);
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }



    /// <summary>
    /// 工具箱栏目成图
    /// </summary>
    public class CustomMenuItem
    {
        //菜单项标题
        [XmlAttribute]
        public string Caption { get; set; }

        //菜单项执行文件名
        [XmlAttribute]
        public string ProgramFile { get; set; }

        //菜单项内容类名
        [XmlAttribute]
        public string ClassName { get; set; }

        //菜单项图标字符
        [XmlAttribute]
        public string SvgImage { get; set; }

        //菜单图标显示方式
        public int ImageTextStyles { get; set; }


        //是否作为弹出菜单项
        [XmlAttribute]
        public bool IsPopupItem { get; set; } = false;


        /// <summary>
        /// XmlSerializer needs this parameterless constructor; ImageTextStyles has no XmlAttribute,
        /// so it is written as a child element rather than an attribute.
        /// </summary>
        public CustomMenuItem()
        {
            ImageTextStyles = 0;
        }

        public CustomMenuItem(string caption, string programFile, string className, string svgImage) : this()
        {
            Caption = caption;
            ProgramFile = programFile;
            ClassName = className;
            SvgImage = svgImage;
        }
    }
}
