using System;
using System.Xml;
using ConfigurationManager.Settings;
using Torlalor.InformationProducts.Common.SecurityServices;

namespace ConfigurationManager.Models
{
    /// <summary>
    /// Defines a configuration settings model that holds all the settings list.
    /// </summary>
    public class ConfigurationSettingsModel
    {
        /// <summary>
        /// Each container holds a saved copy and a current copy of one settings section. Loading
        /// and saving the file only touch the saved copies.
        /// </summary>
        private RestorableSettings<LangSettings> m_LangSettings;
        private RestorableSettings<DatalinkConnectionSettings> m_DatalinkConnectionSettings;
        private RestorableSettings<TransferOptionsSettings> m_TranferOptionsSettings;
        private RestorableSettings<AutoDownloadSettings> m_AutoDownloadSettings;
        private RestorableSettings<AutoExportSettings> m_AutoExportSettings;
        private RestorableSettings<MiscellaneousSettings> m_MiscellaneousSettings;
        private RestorableSettings<OtherSettings> m_OtherSettings;
        /// <summary>
        /// This service both checks the CRC when a file is restored and writes the CRC after a file
        /// is saved. In both cases the root node name is passed as the key.
        /// </summary>
        private ISecurityService m_SecurityService = new SecurityService();

        #region LangSettings
        /// <summary>
        /// Gets the container object for Language Settings.
        /// </summary>
        public RestorableSettings<LangSettings> LangSettings
        {
            get 
            { 
                return m_LangSettings; 
            }
        }
        #endregion

        #region DatalinkConnectionSettings
        /// <summary>
        /// Gets the container object for Datalink Connection Settings.
        /// </summary>
        public RestorableSettings<DatalinkConnectionSettings> DatalinkConnectionSettings
        {
            get
            {
                return m_DatalinkConnectionSettings;
            }
        }
        #endregion

        #region TransferOptionsSettings
        /// <summary>
        /// Gets the container object for Transfer Options Settings.
        /// </summary>
        public RestorableSettings<TransferOptionsSettings> TransferOptionsSettings
        {
            get
            {
                return m_TranferOptionsSettings;
            }
        }
        #endregion

        #region AutoDownloadSettings
        /// <summary>
        /// Gets the container object for Auto Download Settings.
        /// </summary>
        public RestorableSettings<AutoDownloadSettings> AutoDownloadSettings
        {
            get
            {
                return m_AutoDownloadSettings;
            }
        }
        #endregion

        #region AutoExportSettings
        /// <summary>
        /// Gets the container object for Auto Export Settings.
        /// </summary>
        public RestorableSettings<AutoExportSettings> AutoExportSettings
        {
            get
            {
                return m_AutoExportSettings;
            }
        }
        #endregion

        #region MiscellaneousSettings
        /// <summary>
        /// Gets the container object for Miscellaneous Settings.
        /// </summary>
        public RestorableSettings<MiscellaneousSettings> MiscellaneousSettings
        {
            get
            {
                return m_MiscellaneousSettings;
            }
        }
        #endregion

        #region OtherSettings
        /// <summary>
        /// Gets the container object for Other Settings.
        /// </summary>
        public RestorableSettings<OtherSettings> OtherSettings
        {
            get
            {
                return m_OtherSettings;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize a new instance of ConfigurationSettingsModel class.
        /// </summary>
        public ConfigurationSettingsModel()
        {
            // No file is read here, so every section keeps the initial field values of a fresh
            // instance until RestoreStateFromFile or a default reset runs.
            m_LangSettings = new RestorableSettings<LangSettings>();
            m_DatalinkConnectionSettings = new RestorableSettings<DatalinkConnectionSettings>();
            m_TranferOptionsSettings = new RestorableSettings<TransferOptionsSettings>();
            m_AutoDownloadSettings = new RestorableSettings<AutoDownloadSettings>();
            m_AutoExportSettings = new RestorableSettings<AutoExportSettings>();
            m_MiscellaneousSettings = new RestorableSettings<MiscellaneousSettings>();
            m_OtherSettings = new RestorableSettings<OtherSettings>();
        }
        #endregion

        // Operations

        #region ApplyLangSettings
        /// <summary>
        /// Applies the language settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyLangSettings()
        {
            // This copies the current settings into the saved ones. It returns false when the two
            // already match, so false does not always mean an error.
            return m_LangSettings.ApplyChanges();
        }
        #endregion

        #region RevertLangSettings
        /// <summary>
        /// Reverts the language settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertLangSettings()
        {
            // Only the language revert marks the saved settings as changed first. That flag stays
            // set even when the revert itself returns false because nothing differed.
            m_LangSettings.SavedSettings.IsChanged = true;
            return m_LangSettings.RevertChanges();
        }
        #endregion

        #region ApplyDatalinkConnectionSettings
        /// <summary>
        /// Applies the datalink connection settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyDatalinkConnectionSettings()
        {
            return m_DatalinkConnectionSettings.ApplyChanges();
        }
        #endregion

        #region RevertDatalinkConnectionSettings
        /// <summary>
        /// Revert the datalink connection settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertDatalinkConnectionSettings()
        {
            // This copies the saved settings back over the current ones. It returns false when
            // they already matched. The other Revert methods below behave the same way.
            return m_DatalinkConnectionSettings.RevertChanges();
        }
        #endregion

        #region ApplyTransferOptionsSettings
        /// <summary>
        /// Applies the transfer options settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyTransferOptionsSettings()
        {
            return m_TranferOptionsSettings.ApplyChanges();
        }
        #endregion

        #region RevertTransferOptionsSettings
        /// <summary>
        /// Revert the transfer options settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertTransferOptionsSettings()
        {
            return m_TranferOptionsSettings.RevertChanges();
        }
        #endregion

        #region ApplyAutoDownloadSettings
        /// <summary>
        /// Applies the Auto Download settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyAutoDownloadSettings()
        {
            return m_AutoDownloadSettings.ApplyChanges();
        }
        #endregion

        #region RevertAutoDownloadSettings
        /// <summary>
        /// Revert the Auto Download settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertAutoDownloadSettings()
        {
            return m_AutoDownloadSettings.RevertChanges();
        }
        #endregion

        #region ApplyAutoExportSettings
        /// <summary>
        /// Applies the Auto Export settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyAutoExportSettings()
        {
            return m_AutoExportSettings.ApplyChanges();
        }
        #endregion

        #region RevertAutoExportSettings
        /// <summary>
        /// Revert the Auto Export settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertAutoExportSettings()
        {
            return m_AutoExportSettings.RevertChanges();
        }
        #endregion

        #region ApplyMiscellaneousSettings
        /// <summary>
        /// Applies the Miscellaneous settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyMiscellaneousSettings()
        {
            return m_MiscellaneousSettings.ApplyChanges();
        }
        #endregion

        #region RevertMiscellaneousSettings
        /// <summary>
        /// Revert the Miscellaneous settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertMiscellaneousSettings()
        {
            return m_MiscellaneousSettings.RevertChanges();
        }
        #endregion

        #region ApplyOtherSettings
        /// <summary>
        /// Applies the Other settings changes.
        /// </summary>
        /// <returns>Returns true if apply is successful otherwise false.</returns>
        public bool ApplyOtherSettings()
        {
            return m_OtherSettings.ApplyChanges();
        }
        #endregion

        #region RevertOtherSettings
        /// <summary>
        /// Revert the Other settings changes.
        /// </summary>
        /// <returns>Returns true if revert is successful otherwise false.</returns>
        public bool RevertOtherSettings()
        {
            return m_OtherSettings.RevertChanges();
        }
        #endregion

        #region RestoreStateFromFile
        /// <summary>
        /// Loads the changes from XML file.
        /// </summary>
        /// <param name="filename">The XML file name.</param>
        /// <returns>Returns true if load changes is successful otherwise false.</returns>
        public bool RestoreStateFromFile(string filename)
        {
            // A load error or a failed CRC check returns false before any section is touched, so
            // the settings already held stay exactly as they were.
            XmlDocument document = new XmlDocument();

            try
            {
                document.Load(filename);

                // Check if filename's CRC is valid, throw exception if not
                if (!m_SecurityService.ValidateFileCrc(filename, Constants.SystemConfigurationRootNodeName))
                {
                    // This exception carries no message. It only routes a CRC failure into the
                    // catch below, so that case returns false just like a load error.
                    throw new Exception();
                } 
            }
            catch (Exception)
            {
                return false;
            }

            // If some setting fails to extract from the XML file, revert back to default
            bool configLoadStatus = true;
            // Each section is read on its own from the same root element. A failing section is
            // reset entirely to its defaults, which overwrites any fields it had partly read,
            // while the other sections keep their loaded values. One failure is enough to make the
            // method return false. Only the saved copies change here; the current copies still
            // need a revert to pick up the loaded values.
            if (!m_LangSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for language
                m_LangSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }

            if (!m_DatalinkConnectionSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for datalink connection
                m_DatalinkConnectionSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }

            if (!m_TranferOptionsSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for transfer options
                m_TranferOptionsSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }
            if (!m_AutoDownloadSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for auto download
                m_AutoDownloadSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }
            if (!m_AutoExportSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for auto export
                m_AutoExportSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }
            if (!m_MiscellaneousSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for miscellaneous
                m_MiscellaneousSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }
            if (!m_OtherSettings.SavedSettings.ExtractFromXml(document.DocumentElement))
            {
                // Restore default setting for other
                m_OtherSettings.SavedSettings.RestoreDefaultSettings();
                configLoadStatus = false;
            }
            return configLoadStatus;
        }
        #endregion

        #region SaveStateToFile
        /// <summary>
        /// Saves the changes into XML file.
        /// </summary>
        /// <param name="_filename">The XML file name.</param>
        /// <returns>Returns true if save changes is successful otherwise false.</returns>
        public bool SaveStateToFile(string _filename)
        {
            // Only the saved copies are written, so current edits that were never applied are left
            // out of the file.
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement(Constants.SystemConfigurationRootNodeName);
            document.AppendChild(root);
            // The CRC attribute starts out empty. CrcFile works on the written file only after
            // document.Save has finished.
            root.SetAttribute(Constants.CRCAttributeName, "");

            // A section whose saved copy is null is skipped, and the file then has no element for
            // it.
            if (null != m_LangSettings.SavedSettings)
            {
                m_LangSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_DatalinkConnectionSettings.SavedSettings)
            {
                m_DatalinkConnectionSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_TranferOptionsSettings.SavedSettings)
            {
                m_TranferOptionsSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_AutoDownloadSettings.SavedSettings)
            {
                m_AutoDownloadSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_AutoExportSettings.SavedSettings)
            {
                m_AutoExportSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_MiscellaneousSettings.SavedSettings)
            {
                m_MiscellaneousSettings.SavedSettings.SaveToXml(document, root);
            }
            if (null != m_OtherSettings.SavedSettings)
            {
                m_OtherSettings.SavedSettings.SaveToXml(document, root);
            }

            // If Save succeeds but CrcFile throws, the file is already on disk and the method
            // still returns false.
            try
            {
                document.Save(_filename);
                m_SecurityService.CrcFile(_filename, Constants.SystemConfigurationRootNodeName);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
