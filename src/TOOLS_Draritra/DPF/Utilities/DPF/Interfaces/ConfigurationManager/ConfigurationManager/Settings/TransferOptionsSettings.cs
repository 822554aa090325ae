using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Transfer Options Settings.
    /// </summary>
    public class TransferOptionsSettings : BaseSettings
    {
        #region Data Members
            /// <summary>
            /// The value is kept as a string. The default is an enum member name.
            /// </summary>
            private string m_SelectedEditDataPlate;
        #endregion

        #region SelectedEditDataPlate
        /// <summary>
        /// Gets or sets the SelectedEditDataPlate.
        /// </summary>
        public string SelectedEditDataPlate
        {
            get 
            { 
                return m_SelectedEditDataPlate; 
            }
            set
            {
                m_SelectedEditDataPlate = value;
                IsChanged = true;
            }
        }
        #endregion

        // Operations

        #region SetValues
        /// <summary>
        /// Copy all member variables.
        /// </summary>
        /// <param name="_other">Holds the TransferOptionsSettings object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        public override bool SetValues(ISettingsInfo _other)
        {
            TransferOptionsSettings other = _other as TransferOptionsSettings;
            // The copy goes through the setter, so IsChanged is set only when the value differs.
            // It is cleared when the two are already equal.
            bool retValue = (!IsEqualTo(_other));

            if ((null != other) && retValue)
            {
                SelectedEditDataPlate = other.SelectedEditDataPlate;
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
            TransferOptionsSettings other = _other as TransferOptionsSettings;

            if (null != other)
            {
                if (m_SelectedEditDataPlate != other.SelectedEditDataPlate)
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
            // This element name must match the XPath read in ExtractFromXml.
            XmlElement settingsEle = UtilXMLSettings.AppendElement(_targetElement,
                _targetDocument, Constants.TransferOptionsSettingsNodeName);

            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.TransferOptionsEditDataPlateNodeName, m_SelectedEditDataPlate);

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
            // There is a single value, so the result depends on that one value alone.
            bool returnValue = true;

            // Get Edit Data Plate.
            string val = UtilXMLSettings.GetTextValue(_parentElement, Constants.TransferOptionsEditDataPlateXPath);

            // A missing or empty value returns false and keeps the previous value.
            if ((null != val) && (val != string.Empty))
            {
                m_SelectedEditDataPlate = val;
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
        /// Initial value set with transfer options settings.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            // The default is the member name "UIAdv_SetListEditDataPlateNever", via ToString.
            m_SelectedEditDataPlate = EditDataPlate.UIAdv_SetListEditDataPlateNever.ToString();
            IsChanged = true;
        }
        #endregion

        #region EditDataPlate
        /// <summary>
        /// Data Plate types
        /// </summary>
        public enum EditDataPlate
        {
            /// <summary>
            /// Members are persisted by name. Renaming one breaks matching with values already
            /// saved.
            /// </summary>
            UIAdv_SetListEditDataPlateNever,
            UIAdv_SetListEditDataPlateIfBlankUnitNumber
        }
        #endregion
    }
}
