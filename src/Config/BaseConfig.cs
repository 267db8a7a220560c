using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SelveTra.Config
{
    /// <summary>
    /// Holds the settings of one XML file laid over defaults. The file is a Config root with one
    /// &lt;add key="..." value="..." /&gt; per setting; with no file, the defaults stand.
    /// </summary>
    public abstract class BaseConfig
    {
        private readonly string m_xmlPath;

        /// <summary>
        /// Rows of {key, value}.
        /// </summary>
        private readonly string[,] m_defaults;

        private Dictionary<string, string> m_values;

        protected BaseConfig(string xmlPath, string[,] defaults)
        {
            m_xmlPath = xmlPath;
            m_defaults = defaults;
            _RefreshConifgs();
        }

        /// <summary>
        /// 取得配置值，没有该键时为null
        /// </summary>
        public string GetValue(string key)
        {
            string value;
            m_values.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// 设置配置值并保存全部配置到文件
        /// </summary>
        public void SetValue(string key, string value)
        {
            m_values[key] = value;

            Directory.CreateDirectory(Path.GetDirectoryName(m_xmlPath));
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Config");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> item in m_values)
            {
                XmlElement add = doc.CreateElement("add");
                add.SetAttribute("key", item.Key);
                add.SetAttribute("value", item.Value);
                root.AppendChild(add);
            }
            doc.Save(m_xmlPath);
        }

        /// <summary>
        /// 从默认值开始，重新读取文件中的配置
        /// </summary>
        public void _RefreshConifgs()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            for (int i = 0; i < m_defaults.GetLength(0); i++)
            {
                values[m_defaults[i, 0]] = m_defaults[i, 1];
            }

            if (File.Exists(m_xmlPath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(m_xmlPath);
                foreach (XmlElement add in doc.DocumentElement.SelectNodes("add"))
                {
                    values[add.GetAttribute("key")] = add.GetAttribute("value");
                }
            }
            m_values = values;
        }
    }
}
