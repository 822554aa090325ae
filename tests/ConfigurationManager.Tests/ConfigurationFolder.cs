using System;
using System.IO;
using System.Xml;
using ConfigurationManager.ViewModels;
using Torlalor.InformationProducts.Common.SecurityServices;

namespace ConfigurationManager.Tests
{
    /// <summary>
    /// A fresh temporary configuration folder, with ways to read and edit its ConfigurationSettings.xml.
    /// </summary>
    internal sealed class ConfigurationFolder : IDisposable
    {
        #region Fields

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own folder
        /// and tests never share a settings file.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "ConfigurationManager.Tests." + Guid.NewGuid().ToString("N"));

        #endregion

        #region Properties

        /// <summary>
        /// Gets the path of the folder.
        /// </summary>
        public string Folder
        {
            get { return m_Folder; }
        }

        /// <summary>
        /// Gets the path of the configuration file in the folder.
        /// </summary>
        public string FilePath
        {
            get { return Path.Combine(m_Folder, "ConfigurationSettings.xml"); }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the folder.
        /// </summary>
        public ConfigurationFolder()
        {
            Directory.CreateDirectory(m_Folder);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens the folder as a settings screen does.
        /// </summary>
        public ConfigurationSettingsViewModel Open()
        {
            return new ConfigurationSettingsViewModel(m_Folder);
        }

        /// <summary>
        /// Reads the text of an element below the root of the file.
        /// </summary>
        /// <param name="_xPath">The element's path below the root.</param>
        public string ReadValue(string _xPath)
        {
            XmlDocument document = new XmlDocument();
            document.Load(FilePath);
            // SelectSingleNode gives null when the path matches nothing, and then InnerText
            // throws. The path "@CRC" selects the root's own CRC attribute.
            return document.DocumentElement.SelectSingleNode(_xPath).InnerText.Trim();
        }

        /// <summary>
        /// Edits the text of an element below the root of the file, as by hand.
        /// </summary>
        /// <param name="_xPath">The element's path below the root.</param>
        /// <param name="_value">The new text.</param>
        /// <param name="_reseal">Whether to seal the file again with a CRC of its new content.</param>
        public void WriteValue(string _xPath, string _value, bool _reseal)
        {
            XmlDocument document = new XmlDocument();
            document.Load(FilePath);
            // Setting InnerText replaces all the element's content with one text node. An empty
            // value leaves the element present but empty.
            document.DocumentElement.SelectSingleNode(_xPath).InnerText = _value;
            // The save must come before sealing, because CrcFile loads the file from disk. Without
            // a reseal, the old CRC no longer matches and the file fails its check.
            document.Save(FilePath);
            if (_reseal)
            {
                new SecurityService().CrcFile(FilePath, "Configurations");
            }
        }

        /// <summary>
        /// Checks that the file's CRC matches its content.
        /// </summary>
        public bool IsSealed()
        {
            return new SecurityService().ValidateFileCrc(FilePath, "Configurations");
        }

        /// <summary>
        /// Deletes the folder.
        /// </summary>
        public void Dispose()
        {
            // The recursive delete removes the settings file too. It throws if any file in the
            // folder is still open.
            Directory.Delete(m_Folder, true);
        }

        #endregion
    }
}
