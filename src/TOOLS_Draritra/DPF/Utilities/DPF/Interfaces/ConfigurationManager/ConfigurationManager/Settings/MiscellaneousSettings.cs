using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Miscellaneous Settings.
    /// </summary>
    public class MiscellaneousSettings : BaseSettings
    {
        #region Data Members
        /// <summary>
        /// All three values are kept as strings. The defaults are enum member names.
        /// </summary>
        private string m_SelectedUnitOfMeasurement;
        private string m_SelectedMarketingSettings;
        private string m_SelectedEngineManufacturer;
        #endregion

        #region SelectedUnitOfMeasurement
        /// <summary>
        /// Gets or sets the SelectedUnitOfMeasurement.
        /// </summary>
        public string SelectedUnitOfMeasurement
        {
            get 
            { 
                return m_SelectedUnitOfMeasurement; 
            }
            set
            {
                m_SelectedUnitOfMeasurement = value;
                IsChanged = true;
            }
        }
        #endregion

        #region SelectedMarketingSettings
        /// <summary>
        /// Gets or sets the SelectedMarketingSettings.
        /// </summary>
        public string SelectedMarketingSettings
        {
            get 
            { 
                return m_SelectedMarketingSettings; 
            }
            set
            {
                m_SelectedMarketingSettings = value;
                IsChanged = true;
            }
        }
        #endregion

        #region EngineManufacturerSelection
        /// <summary>
        /// Gets or sets the m_SelectedEngineManufacturer.
        /// </summary>
        public string SelectedEngineManufacturer
        {
            get
            {
                return m_SelectedEngineManufacturer;
            }

            set
            {
                m_SelectedEngineManufacturer = value;
                IsChanged = true;
            }
        }
        #endregion

        // Operations

        #region SetValues
        /// <summary>
        /// Copy all member variables.
        /// </summary>
        /// <param name="_other">Holds the MiscellaneousSettings object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        public override bool SetValues(ISettingsInfo _other)
        {
            MiscellaneousSettings other = _other as MiscellaneousSettings;
            // The copy goes through the setters, so IsChanged is set only when values differ. It
            // is cleared when they are already equal.
            bool retValue = (!IsEqualTo(_other));

            if ((null != other) && retValue)
            {
                SelectedUnitOfMeasurement = other.SelectedUnitOfMeasurement;
                SelectedMarketingSettings = other.SelectedMarketingSettings;
                SelectedEngineManufacturer = other.SelectedEngineManufacturer;
            }
            else
            {
                IsChanged = false;
            }

            return retValue;
        }
        #endregion

        #region IsEqualTo
        /// <summary>
        /// Determines whether the state of target object is equal to this object.
        /// </summary>
        /// <param name="_other">The target object.</param>
        /// <returns>True if both state are equal; otherwise, returns false.</returns>
        public override bool IsEqualTo(ISettingsInfo _other)
        {
            MiscellaneousSettings other = _other as MiscellaneousSettings;

            if (null != other)
            {
                // The comparisons are ordinal and case-sensitive, and null only equals null.
                if (m_SelectedUnitOfMeasurement != other.SelectedUnitOfMeasurement)
                {
                    return false;
                }
                if (m_SelectedMarketingSettings != other.SelectedMarketingSettings)
                {
                    return false;
                }
                if (m_SelectedEngineManufacturer != other.SelectedEngineManufacturer)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        #endregion

        #region SaveToXml
        /// <summary>
        /// Saves the state of this object an XML element.
        /// </summary>
        /// <param name="_targetDocument">The XML document.</param>
        /// <param name="_targetElement">The target parent XML element.</param>
        public override void SaveToXml(XmlDocument _targetDocument, XmlElement _targetElement)
        {
            XmlElement settingsEle = UtilXMLSettings.AppendElement(_targetElement,
                _targetDocument, Constants.MiscellaneousSettingsNodeName);

            // These element names must match the XPaths read in ExtractFromXml.
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.MiscellaneousUnitOfMeasurementNodeName, m_SelectedUnitOfMeasurement);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.MiscellaneousMarketingSettingsNodeName, m_SelectedMarketingSettings);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.MiscellaneousEngineManufacturerNodeName, m_SelectedEngineManufacturer);

            IsChanged = false;
        }
        #endregion

        #region ExtractFromXml
        /// <summary>
        /// Extracts the state of this object from an XML element.
        /// </summary>
        /// <param name="_parentElement">The source parent XML element containing this object's state.</param>
        public override bool ExtractFromXml(XmlElement _parentElement)
        {
            // Each value is read independently. A failure on one marks the result false without
            // skipping the others.
            bool returnValue = true;

            // Get Unit of measurement.
            string unitOfMeasurement = UtilXMLSettings.GetTextValue(_parentElement, Constants.MiscellaneousUnitOfMeasurementXPath);

            if ((null != unitOfMeasurement) && (unitOfMeasurement != string.Empty))
            {
                m_SelectedUnitOfMeasurement = unitOfMeasurement;
            }
            else
            {
                returnValue = false;
            }

            // Get Marketing settings.
            string marketingSettings = UtilXMLSettings.GetTextValue(_parentElement, Constants.MiscellaneousMarketingSettingsXPath);

            if ((null != marketingSettings) && (marketingSettings != string.Empty))
            {
                m_SelectedMarketingSettings = marketingSettings;
            }
            else
            {
                returnValue = false;
            }

            // Get Engine Manufacturer.
            string engineManufacturer = UtilXMLSettings.GetTextValue(_parentElement, Constants.MiscellaneousEngineManufacturerXPath);

            // Engine manufacturer is handled differently from the other values. An empty value
            // counts as success and loads the All member, and only a missing value (null) fails.
            // The empty check runs first, and string.Empty never equals null, so the order does
            // not hide the null case.
            if (engineManufacturer == string.Empty)
            {
                // If the value is empty, restore the default
                m_SelectedEngineManufacturer = EngineManufacturer.UIAdv_SetListEngineManufacturerAll.ToString();
            }
            else if (null != engineManufacturer)
            {
                m_SelectedEngineManufacturer = engineManufacturer;
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }
        #endregion

        #region RestoreDefaultSettings
        /// <summary>
        /// Initial value set with Miscellaneous settings.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            // Defaults are enum member names via ToString, for example "UIAdv_SetLblEnglish".
            m_SelectedUnitOfMeasurement = UnitOfMeasurement.UIAdv_SetLblEnglish.ToString();
            m_SelectedMarketingSettings = MarketingSettings.UIAdv_SetLblUSCanada.ToString();
            m_SelectedEngineManufacturer = EngineManufacturer.UIAdv_SetListEngineManufacturerAll.ToString();
            IsChanged = true;
        }
        #endregion

        #region UnitOfMeasurement
        /// <summary>
        /// Unit of Measurement types
        /// </summary>
        public enum UnitOfMeasurement
        {
            UIAdv_SetLblEnglish,
            UIAdv_SetLblMetric
        }
        #endregion

        #region MarketingSettings
        /// <summary>
        /// Market Settings types
        /// </summary>
        public enum MarketingSettings
        {
            /// <summary>
            /// Members are persisted by name. Renaming one breaks matching with values already
            /// saved.
            /// </summary>
            UIAdv_SetLblUSCanada,
            UIAdv_SetLblEastAsia,
            UIAdv_SetLblMexico, 
            UIAdv_SetLblSouthAmerica,
            UIAdv_SetLblSouthAfrica,
            UIAdv_SetLblSouthPacific,
            UIAdv_SetLblUnknown
        }
        #endregion

        #region EngineManufacturer
        /// <summary>
        /// Engine Manufacturer type
        /// </summary>
        public enum EngineManufacturer
        {
            /// <summary>
            /// Stored values are member names, so adding a member leaves existing files readable,
            /// but renaming one does not.
            /// </summary>
            UIAdv_SetListEngineManufacturerDCEC,
            UIAdv_SetListEngineManufacturerBFCEC,
            UIAdv_SetListEngineManufacturerAll,
			UIAdv_SetListEngineManufacturerXCEC,			
        }
        #endregion
    }
}
