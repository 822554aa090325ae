/*
 * Keeps the automatic export options for trip-reset data and duty-reset data: an on/off flag, a
 * file-format name and a target path for each. Setters flag IsChanged, and SetValues copies from
 * another instance only when IsEqualTo finds a difference. SaveToXml writes six child elements
 * under a new container and clears the flag. ExtractFromXml reads them back by XPath directly into
 * the fields, treating an empty string the same as a missing one. Formats are held as plain
 * strings, and RestoreDefaultSettings fills both of them with the name of an ExportFileFormat
 * member.
 */
using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    public class AutoExportSettings : BaseSettings
    {
        /// <summary>
        /// Only the first member has an explicit value of 0; the others take 1, 2 and 3 in
        /// declaration order. Member names are turned into strings with ToString before they are
        /// stored.
        /// </summary>
        public enum ExportFileFormat
        {
            UIAdv_SetLblExcel = 0,
            UIAdv_SetLblText,
            UIAdv_SetLblXML,
            UIAdv_SetlblHTML,
        }

        #region private members

        private bool m_IsAutoExportTripResetDataEnable = false;
        private bool m_IsAutoExportDutyResetDataEnable = false;
        /// <summary>
        /// Both format fields hold text rather than the enum, so any string read from XML is
        /// accepted as it is.
        /// </summary>
        private string m_SelectedExportFileFormat = null;
        private string m_SelectedExportDutyFileFormat = null;
        private string m_SelectedTripResetPath = null;
        private string m_SelectedDutyResetPath = null;

        #endregion

        #region public members

        /// <summary>
        /// As in the other settings classes, every setter raises IsChanged even when the value does
        /// not change.
        /// </summary>
        public bool IsAutoExportTripResetDataEnable
        {
            get => m_IsAutoExportTripResetDataEnable;
            set
            {
                m_IsAutoExportTripResetDataEnable = value;
                IsChanged = true;
            }
        }

        public bool IsAutoExportDutyResetDataEnable
        {
            get => m_IsAutoExportDutyResetDataEnable;
            set
            {
                m_IsAutoExportDutyResetDataEnable = value;
                IsChanged = true;
            }
        }

        public string SelectedExportFileFormat
        {
            get => m_SelectedExportFileFormat;
            set
            {
                m_SelectedExportFileFormat = value;
                IsChanged = true;
            }
        }

        public string SelectedExportDutyFileFormat
        {
            get => m_SelectedExportDutyFileFormat;
            set
            {
                m_SelectedExportDutyFileFormat = value;
                IsChanged = true;
            }
        }

        public string SelectedTripResetPath
        {
            get => m_SelectedTripResetPath;
            set
            {
                m_SelectedTripResetPath = value;
                IsChanged = true;
            }
        }

        public string SelectedDutyResetPath
        {
            get => m_SelectedDutyResetPath;
            set
            {
                m_SelectedDutyResetPath = value;
                IsChanged = true;
            }
        }
        #endregion
        #region BaseSettings Members

        /// <summary>
        /// Copies the trip group and then the duty group from another instance when the two differ,
        /// and returns whether they differed.
        /// </summary>
        public override bool SetValues(ISettingsInfo _other)
        {
            AutoExportSettings others = _other as AutoExportSettings;
            // Equality is evaluated before any assignment, because the setters below would
            // otherwise mark an identical object as changed.
            bool retValue = !IsEqualTo(_other);
            if ((others != null) && (retValue))
            {
                // Assigning through the properties is what raises IsChanged after a real
                // difference has been found.
                IsAutoExportTripResetDataEnable = others.IsAutoExportTripResetDataEnable;
                SelectedExportFileFormat = others.SelectedExportFileFormat;
                SelectedTripResetPath = others.SelectedTripResetPath;

                IsAutoExportDutyResetDataEnable = others.IsAutoExportDutyResetDataEnable;
                SelectedExportDutyFileFormat = others.SelectedExportDutyFileFormat;
                SelectedDutyResetPath = others.SelectedDutyResetPath;

            }
            else
            {
                // No need to call when the values are not different
                IsChanged = false;
            }

            return retValue;
        }

        /// <summary>
        /// Compares all six values and stops at the first mismatch. Any argument that is not an
        /// AutoExportSettings counts as unequal.
        /// </summary>
        public override bool IsEqualTo(ISettingsInfo _other)
        {
            AutoExportSettings others = _other as AutoExportSettings;
            if (others != null)
            {
                if (m_IsAutoExportTripResetDataEnable != others.IsAutoExportTripResetDataEnable)
                    return false;
                // String comparison uses content, so null and an empty string are different
                // formats or paths here.
                if (m_SelectedExportFileFormat != others.SelectedExportFileFormat)
                    return false;

                if (m_SelectedTripResetPath != others.SelectedTripResetPath)
                    return false;

                if (m_IsAutoExportDutyResetDataEnable != others.IsAutoExportDutyResetDataEnable)
                    return false;
                if (m_SelectedExportDutyFileFormat != others.SelectedExportDutyFileFormat)
                    return false;

                if (m_SelectedDutyResetPath != others.SelectedDutyResetPath)
                    return false;

            }
            else
            {
                return false;
            }

            return true;
        }

        #endregion

        #region ISettingsSerializer Members

        /// <summary>
        /// Appends a container element and six children in trip-then-duty order, then clears
        /// IsChanged because the stored state now matches the object.
        /// </summary>
        public override void SaveToXml(XmlDocument _targetDocument, XmlElement _targetElement)
        {
            XmlElement autoExportSettingElement = UtilXMLSettings.AppendElement(_targetElement, _targetDocument, Constants.AutoExportSettingsNodeName);
            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportTripResetDataIsEnableNodeName, m_IsAutoExportTripResetDataEnable.ToString());
            // Format and path strings are written as they are, while the two flags go through
            // bool.ToString.
            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportExportFileFormatNodeName, m_SelectedExportFileFormat);
            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportTripResetPathNodeName, m_SelectedTripResetPath);

            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportDutyResetDataIsEnableNodeName, m_IsAutoExportDutyResetDataEnable.ToString());
            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportDutyFileFormatNodeName, m_SelectedExportDutyFileFormat);
            UtilXMLSettings.AppendElement(autoExportSettingElement, _targetDocument, Constants.AutoExportDutyResetPathNodeName, m_SelectedDutyResetPath);


            IsChanged = false;
        }

        /// <summary>
        /// Loads each value by XPath straight into its field without touching IsChanged. It keeps
        /// the previous value of any item that is missing and returns false if at least one item
        /// was missing.
        /// </summary>
        public override bool ExtractFromXml(XmlElement _parentElement)
        {
            bool allItemsFound = true;

            bool? isAutoExportTripResetDataEnableValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoExportTripResetDataIsEnableXPath);
            if (isAutoExportTripResetDataEnableValue != null)
            {
                m_IsAutoExportTripResetDataEnable = (bool)isAutoExportTripResetDataEnableValue;
            }
            else
            {
                allItemsFound = false;
            }

            string selectedExportFileFormat = UtilXMLSettings.GetTextValue(_parentElement, Constants.AutoExportExportFileFormatXPath);
            // Null or empty text both count as absent, so a saved empty path leaves the old path
            // in place and makes the method return false.
            if (selectedExportFileFormat != null && selectedExportFileFormat != string.Empty)
            {
                m_SelectedExportFileFormat = selectedExportFileFormat;
            }
            else
            {
                allItemsFound = false;
            }

            string selectedTripResetPath = UtilXMLSettings.GetTextValue(_parentElement, Constants.AutoExportTripResetPathXPath);
            if (selectedTripResetPath != null && selectedTripResetPath != string.Empty)
            {
                m_SelectedTripResetPath = selectedTripResetPath;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isAutoExportDutyResetDataEnabledValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoExportDutyResetDataIsEnableXPath);
            if (isAutoExportDutyResetDataEnabledValue != null)
            {
                m_IsAutoExportDutyResetDataEnable = (bool)isAutoExportDutyResetDataEnabledValue;
            }
            else
            {
                allItemsFound = false;
            }

            string selectedExportDutyFileFormat = UtilXMLSettings.GetTextValue(_parentElement, Constants.AutoExportDutyFileFormatXPath);
            if (selectedExportDutyFileFormat != null && selectedExportDutyFileFormat != string.Empty)
            {
                m_SelectedExportDutyFileFormat = selectedExportDutyFileFormat;
            }
            else
            {
                allItemsFound = false;
            }

            string selectedDutyResetPath = UtilXMLSettings.GetTextValue(_parentElement, Constants.AutoExportDutyResetPathXPath);
            if (selectedDutyResetPath != null && selectedDutyResetPath != string.Empty)
            {
                m_SelectedDutyResetPath = selectedDutyResetPath;
            }
            else
            {
                allItemsFound = false;
            }

            return allItemsFound;
        }

        #endregion

        public override void RestoreDefaultSettings()
        {
            // Stores the enum member's name, "UIAdv_SetLblExcel", as the format string, the same
            // form that is saved to and read from XML.
            m_SelectedExportFileFormat = ExportFileFormat.UIAdv_SetLblExcel.ToString();
            m_IsAutoExportTripResetDataEnable = false;
            m_SelectedExportDutyFileFormat = ExportFileFormat.UIAdv_SetLblExcel.ToString();
            m_IsAutoExportDutyResetDataEnable = false;
            // Marks the object dirty so the restored defaults are written out by the next save.
            IsChanged = true;
        }

    }
}
