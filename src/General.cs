using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;

namespace RotatingImages
{
    /// <summary>
    /// Shared helpers: settings in the registry, assembly information, colours, folders and the
    /// project file's XML.
    /// </summary>
    public class General
    {
        private const string RegistryPath = @"Software\RotatingImages";

        /// <summary>
        /// Reads a value under HKEY_CURRENT_USER\Software\RotatingImages; "" when the key or the
        /// value is missing.
        /// </summary>
        public static string getRegistryValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                if (key == null)
                {
                    return "";
                }
                object value = key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }

        /// <summary>
        /// Writes a value, creating the key. Returns "" on success, else the error message.
        /// </summary>
        public static string setRegistryValue(string name, string value)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
                {
                    key.SetValue(name, value);
                }
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string ReadSerialNumber()
        {
            return getRegistryValue("SN");
        }

        public static string GetPrivateKey()
        {
            // The licence private key is not part of these sources, so none is given.
            return string.Empty;
        }

        public static string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute attribute = typeof(General).Assembly.GetCustomAttribute<AssemblyTitleAttribute>();
                return attribute == null ? "" : attribute.Title;
            }
        }

        public static string AssemblyProduct
        {
            get
            {
                AssemblyProductAttribute attribute = typeof(General).Assembly.GetCustomAttribute<AssemblyProductAttribute>();
                return attribute == null ? "" : attribute.Product;
            }
        }

        public static string AssemblyVersion
        {
            get
            {
                return typeof(General).Assembly.GetName().Version.ToString();
            }
        }

        public static string AssemblyCopyright
        {
            get
            {
                AssemblyCopyrightAttribute attribute = typeof(General).Assembly.GetCustomAttribute<AssemblyCopyrightAttribute>();
                return attribute == null ? "" : attribute.Copyright;
            }
        }

        public static string AssemblyDescription
        {
            get
            {
                AssemblyDescriptionAttribute attribute = typeof(General).Assembly.GetCustomAttribute<AssemblyDescriptionAttribute>();
                return attribute == null ? "" : attribute.Description;
            }
        }

        /// <summary>
        /// Turns "#RRGGBB" or "RRGGBB" into an opaque colour. Other text throws.
        /// </summary>
        public static Color HexStringToColor(string hex)
        {
            string digits = hex.StartsWith("#") ? hex.Substring(1) : hex;
            if (digits.Length != 6)
            {
                throw new FormatException("Invalid colour: " + hex);
            }
            int rgb = int.Parse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }

        /// <summary>
        /// Gives "RRGGBB" in upper case, without '#'.
        /// </summary>
        public static string ColorToHexString(Color c)
        {
            return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }

        /// <summary>
        /// Returns "" when the folder exists, otherwise a message.
        /// </summary>
        public static string checkDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                return "";
            }
            return "Directory not found: " + path;
        }

        /// <summary>
        /// Copies the files and subfolders of source into target, creating target and overwriting
        /// files.
        /// </summary>
        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            Directory.CreateDirectory(target.FullName);
            foreach (FileInfo file in source.GetFiles())
            {
                file.CopyTo(Path.Combine(target.FullName, file.Name), true);
            }
            foreach (DirectoryInfo subFolder in source.GetDirectories())
            {
                CopyAll(subFolder, target.CreateSubdirectory(subFolder.Name));
            }
        }

        /// <summary>
        /// Replaces every occurrence of oldValue by newValue in a text file.
        /// </summary>
        public static void changeString(string fileName, string oldValue, string newValue)
        {
            string text = File.ReadAllText(fileName);
            File.WriteAllText(fileName, text.Replace(oldValue, newValue));
        }

        /// <summary>
        /// The text of the first element with that name, or "" when there is none.
        /// </summary>
        public string getXMLValue(string fileName, string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList nodes = doc.GetElementsByTagName(element);
            return nodes.Count == 0 ? "" : nodes[0].InnerText;
        }

        /// <summary>
        /// The text of every element with that name, in document order.
        /// </summary>
        public static string[] getXMLValues(string fileName, string element)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList nodes = doc.GetElementsByTagName(element);
            string[] values = new string[nodes.Count];
            for (int i = 0; i < nodes.Count; i++)
            {
                values[i] = nodes[i].InnerText;
            }
            return values;
        }

        /// <summary>
        /// Appends &lt;element&gt;value&lt;/element&gt; under the first element named parent. A
        /// missing file is first created with the root element "workflow".
        /// </summary>
        public void saveXML(string fileName, string element, string value, string parent)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("workflow"));
            }
            AppendElement(doc, element, value, parent);
            doc.Save(fileName);
        }

        /// <summary>
        /// Sets the text of the first element with that name, which also drops its children. An
        /// absent element is appended under parent.
        /// </summary>
        public void updateXML(string fileName, string element, string value, string parent)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNodeList nodes = doc.GetElementsByTagName(element);
            if (nodes.Count > 0)
            {
                SetText((XmlElement)nodes[0], value);
            }
            else
            {
                AppendElement(doc, element, value, parent);
            }
            doc.Save(fileName);
        }

        private static void AppendElement(XmlDocument doc, string element, string value, string parent)
        {
            XmlElement node = doc.CreateElement(element);
            SetText(node, value);
            doc.GetElementsByTagName(parent)[0].AppendChild(node);
        }

        /// <summary>
        /// Replaces the element's content by value. An empty value leaves no text node, which Mono
        /// would otherwise write out as indentation.
        /// </summary>
        private static void SetText(XmlElement node, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                node.IsEmpty = true;
            }
            else
            {
                node.InnerText = value;
            }
        }
    }
}
