// Stand-in for the Xmlconfig library (namespace VAkos): only what DataCapper calls, on plain System.Xml.
using System;
using System.Globalization;
using System.Xml;

namespace VAkos
{
    /// <summary>
    /// An XML settings file held in memory; each key is one child element of the root. Nothing
    /// reaches the disk before Commit.
    /// </summary>
    public class Xmlconfig
    {
        private readonly string filename;
        private readonly XmlDocument document = new XmlDocument();

        /// <summary>
        /// Opens the file. The flag is not used: every caller passes false and commits itself.
        /// </summary>
        public Xmlconfig(string filename, bool commitOnUnload)
        {
            this.filename = filename;
            document.Load(filename);
        }

        public ConfigSetting Settings
        {
            get { return new ConfigSetting(document.DocumentElement); }
        }

        public void Commit()
        {
            document.Save(filename);
        }
    }

    /// <summary>
    /// One element of the file. The typed accessors convert its text with the invariant culture,
    /// and text that does not parse throws.
    /// </summary>
    public class ConfigSetting
    {
        private readonly XmlElement element;

        internal ConfigSetting(XmlElement element)
        {
            this.element = element;
        }

        /// <summary>
        /// The child setting under that key; a key the file lacks throws.
        /// </summary>
        public ConfigSetting this[string key]
        {
            get
            {
                XmlElement child = element[key];
                if (child == null)
                    throw new ArgumentException("No setting named " + key + " in the config file");
                return new ConfigSetting(child);
            }
        }

        public string Value
        {
            get { return element.InnerText; }
            set { element.InnerText = value; }
        }

        public int intValue
        {
            get { return int.Parse(Value, CultureInfo.InvariantCulture); }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }

        public bool boolValue
        {
            get { return bool.Parse(Value); }
            set { Value = value.ToString(); }
        }

        public float floatValue
        {
            get { return float.Parse(Value, CultureInfo.InvariantCulture); }
            set { Value = value.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
