using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace EMTranslation
{
    /// <summary>
    /// The texts of Config/Language.xml, read once. A key holds its source text after the first
    /// '.', which stands for a key the file lacks.
    /// </summary>
    public class LM
    {
        public static LM Inst = new LM();

        private readonly Dictionary<string, string> texts;

        private LM()
        {
            texts = XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Language.xml"))
                .Elements("Text").ToDictionary(text => (string)text.Attribute("Key"), text => text.Value);
        }

        public string GTT(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key.Substring(key.IndexOf('.') + 1);
        }
    }
}
