using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace RotatingImages
{
    /// <summary>
    /// Gives the texts of Language.xml, which lies next to the program. The file is read once, on
    /// first use.
    /// </summary>
    public static class Config
    {
        private static readonly Lazy<Dictionary<string, string>> texts = new Lazy<Dictionary<string, string>>(LoadTexts);

        /// <summary>
        /// The text for key, or the key itself when there is none.
        /// </summary>
        public static string Translation(string key)
        {
            return Translation(key, key);
        }

        /// <summary>
        /// The text for key, or defaultValue when there is none.
        /// </summary>
        public static string Translation(string key, string defaultValue)
        {
            string text;
            if (texts.Value.TryGetValue(key, out text))
            {
                return text;
            }
            return defaultValue;
        }

        private static Dictionary<string, string> LoadTexts()
        {
            string fileName = Path.Combine(Path.GetDirectoryName(typeof(Config).Assembly.Location), "Language.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (XmlElement text in doc.GetElementsByTagName("text"))
            {
                result[text.GetAttribute("key")] = text.InnerText;
            }
            return result;
        }
    }
}
