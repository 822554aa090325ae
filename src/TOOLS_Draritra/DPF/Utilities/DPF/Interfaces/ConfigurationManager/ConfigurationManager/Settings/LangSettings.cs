using System;
using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Language Settings.
    /// </summary>
    public class LangSettings : BaseSettings
    {
        #region Data Members
        /// <summary>
        /// The code is stored exactly as set or read. Only the getter changes its case.
        /// </summary>
        private string m_SelectedLanguageCode;
        #endregion

        #region SelectedLanguageCode
        /// <summary>
        /// Gets or sets the SelectedLanguageCode.
        /// </summary>
        public string SelectedLanguageCode
        {
            get
            {
                if(null != m_SelectedLanguageCode)
                {
                    // ToUpper follows the current culture, so "en" is returned as "EN". SetValues
                    // copies through this getter, so any copy it makes holds the upper-cased code.
                    return m_SelectedLanguageCode.ToUpper();
                }
                return null;
            }
            set
            {
                m_SelectedLanguageCode = value;
                IsChanged = true;
            }
        }
        #endregion

        // Operations
        #region SetValues
        /// <summary>
        /// Copy all member variables.
        /// </summary>
        /// <param name="_other">Holds the language settings object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        public override bool SetValues(ISettingsInfo _other)
        {
            LangSettings other = _other as LangSettings;
            // The comparison uses upper-cased codes, so "en" and "EN" count as equal and nothing
            // is copied between them.
            bool retValue = (!IsEqualTo(_other));

            if ((null != other) && retValue)
            {
                SelectedLanguageCode = other.SelectedLanguageCode;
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
            LangSettings other = _other as LangSettings;

            if(null != other)
            {
                // This compares through the property on both sides, so the check ignores case,
                // unlike the field comparisons in the other sections.
                if(SelectedLanguageCode != other.SelectedLanguageCode)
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
            // The raw field is written with its case preserved. Unlike the other sections, this
            // save leaves IsChanged as it is.
            XmlElement settingsEle = UtilXMLSettings.AppendElement(_targetElement,
                _targetDocument, Constants.LangSettingsNodeName);

            UtilXMLSettings.AppendElement(settingsEle, _targetDocument, Constants.LangCurrentLanguageNodeName,
                m_SelectedLanguageCode);
        }
        #endregion

        #region ExtractFromXml
        /// <summary>
        /// Extracts the state of this object from an XML element.
        /// </summary>
        /// <param name="_parentElement">The source parent XML element containing this object's state.</param>
        public override bool ExtractFromXml(XmlElement _parentElement)
        {
            // Get Language code.
            string code = UtilXMLSettings.GetTextValue(_parentElement,
                Constants.LangCurrentLanguageXPath);

            // A missing or empty code returns false and keeps the previous code.
            if((null != code) && (code != string.Empty))
            {
                m_SelectedLanguageCode = code;
                return true;
            }
            return false;
        }
        #endregion

        #region RestoreDefaultSettings
        /// <summary>
        /// Initial value for language.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            // Besides setting the default code, this marks the settings as changed.
            m_SelectedLanguageCode = Constants.LangDefaultCurrentLanguage;
            IsChanged = true;
        }
        #endregion
    }
}
