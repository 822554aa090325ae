/*
 * Holds the on/off switches for each automatic download step (read, print and reset of faults,
 * feature settings, sudden decel, trip info and duty-cycle info), plus a light-box flag and a port
 * name. It moves these values between instances and to and from an XML settings document. Every
 * public setter stores its value and raises IsChanged. SetValues asks IsEqualTo first and copies
 * through those setters only when something differs. SaveToXml writes one child element per field
 * under a new container node and then clears IsChanged. ExtractFromXml reads the values back by
 * XPath straight into the fields, so loading leaves IsChanged untouched.
 */
using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Settings group whose state is eighteen private fields, each exposed through a property that
    /// flags the object as changed on every write.
    /// </summary>
    public class AutoDownloadSettings : BaseSettings
    {
        #region private members

        /// <summary>
        /// All switches start as false, so a new instance does nothing until values are set, copied
        /// or loaded.
        /// </summary>
        private bool m_IsAutoDownloadEnabled = false;
        private bool m_IsReadFaultsEnabled = false;
        private bool m_IsPrintFaultsEnabled = false;
        private bool m_IsResetFaultsEnabled = false;
        private bool m_IsReadFeatureSettingsEnabled = false;
        private bool m_IsPrintFeatureSettingsEnabled = false;
        private bool m_IsReadSuddenDecelEnabled = false;
        private bool m_IsPrintSuddenDecelEnabled = false;
        private bool m_IsReadTripInfoEnabled = false;
        private bool m_IsPrintTripInfoEnabled = false;
        private bool m_IsPrintOnePageTripInfoEnabled = false;
        private bool m_IsResetTripInfoEnabled = false;
        private bool m_IsReadDutyCycleInfoEnabled = false;
        private bool m_IsPrintDutyCycleInfoEnabled = false;
        private bool m_IsResetDutyCycleShortTermMap1InfoEnabled = false;
        private bool m_IsResetDutyCycleShortTermMap2InfoEnabled = false;
        private bool m_IsUsingLightBoxEnabled = false;
        /// <summary>
        /// The port name stays null until a caller, SetValues or ExtractFromXml supplies one.
        /// </summary>
        private string m_SelectedPort = null;
        #endregion

        #region public members

        /// <summary>
        /// Each property follows this pattern: the getter returns the field, and the setter stores
        /// the value and sets IsChanged even when the new value equals the old one.
        /// </summary>
        public bool IsAutoDownloadEnabled
        {
            get => m_IsAutoDownloadEnabled;
            set
            {
                m_IsAutoDownloadEnabled = value;
                // Writing the same value still marks the object dirty, which is why SetValues
                // checks equality before assigning anything.
                IsChanged = true;
            }
        }

        public bool IsReadFaultsEnabled
        {
            get => m_IsReadFaultsEnabled;
            set
            {
                m_IsReadFaultsEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintFaultsEnabled
        {
            get => m_IsPrintFaultsEnabled;
            set
            {
                m_IsPrintFaultsEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsResetFaultsEnabled
        {
            get => m_IsResetFaultsEnabled;
            set
            {
                m_IsResetFaultsEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsReadFeatureSettingsEnabled
        {
            get => m_IsReadFeatureSettingsEnabled;
            set
            {
                m_IsReadFeatureSettingsEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintFeatureSettingsEnabled
        {
            get => m_IsPrintFeatureSettingsEnabled;
            set
            {
                m_IsPrintFeatureSettingsEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsReadSuddenDecelEnabled
        {
            get => m_IsReadSuddenDecelEnabled;
            set
            {
                m_IsReadSuddenDecelEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintSuddenDecelEnabled
        {
            get => m_IsPrintSuddenDecelEnabled;
            set
            {
                m_IsPrintSuddenDecelEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsReadTripInfoEnabled
        {
            get => m_IsReadTripInfoEnabled;
            set
            {
                m_IsReadTripInfoEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintTripInfoEnabled
        {
            get => m_IsPrintTripInfoEnabled;
            set
            {
                m_IsPrintTripInfoEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintOnePageTripInfoEnabled
        {
            get => m_IsPrintOnePageTripInfoEnabled;
            set
            {
                m_IsPrintOnePageTripInfoEnabled = value;
                IsChanged = true;
            }
        }
        
        public bool IsResetTripInfoEnabled
        {
            get => m_IsResetTripInfoEnabled;
            set
            {
                m_IsResetTripInfoEnabled = value;
                IsChanged = true;
            }
        }
        
        public bool IsReadDutyCycleInfoEnabled
        {
            get => m_IsReadDutyCycleInfoEnabled;
            set
            {
                m_IsReadDutyCycleInfoEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsPrintDutyCycleInfoEnabled
        {
            get => m_IsPrintDutyCycleInfoEnabled;
            set
            {
                m_IsPrintDutyCycleInfoEnabled = value;
                IsChanged = true;
            }
        }
        
        public bool IsResetDutyCycleShortTermMap1InfoEnabled
        {
            get => m_IsResetDutyCycleShortTermMap1InfoEnabled;
            set
            {
                m_IsResetDutyCycleShortTermMap1InfoEnabled = value;
                IsChanged = true;
            }
        }
        public bool IsResetDutyCycleShortTermMap2InfoEnabled
        {
            get => m_IsResetDutyCycleShortTermMap2InfoEnabled;
            set
            {
                m_IsResetDutyCycleShortTermMap2InfoEnabled = value;
                IsChanged = true;
            }
        }

        public bool IsUsingLightBoxEnabled
        {
            get => m_IsUsingLightBoxEnabled;
            set
            {
                m_IsUsingLightBoxEnabled = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// The port is kept as free text, with no check that the named port exists.
        /// </summary>
        public string SelectedPort
        {
            get => m_SelectedPort;
            set
            {
                m_SelectedPort = value;
                IsChanged = true;
            }
        }

        #region BaseSettings Members

        /// <summary>
        /// Copies every value from another instance when the two differ and returns whether they
        /// differed. The comparison runs first, so copying an identical object does not leave a
        /// spurious dirty flag.
        /// </summary>
        public override bool SetValues(ISettingsInfo _other)
        {
            AutoDownloadSettings others = _other as AutoDownloadSettings;
            // The difference is computed on the current values before any assignment, so the
            // result reflects the state as it was on entry.
            bool retValue = !IsEqualTo(_other);
            // The copy needs both a real AutoDownloadSettings instance and a detected difference;
            // otherwise control falls to the else branch.
            if ((others != null) && (retValue))
            {
                // Assigning through the properties rather than the fields is what sets IsChanged
                // to true once a real difference was found.
                IsAutoDownloadEnabled = others.IsAutoDownloadEnabled;
                IsReadFaultsEnabled = others.IsReadFaultsEnabled;
                IsPrintFaultsEnabled = others.IsPrintFaultsEnabled;
                IsResetFaultsEnabled = others.IsResetFaultsEnabled;
                IsReadFeatureSettingsEnabled = others.IsReadFeatureSettingsEnabled;
                IsPrintFeatureSettingsEnabled = others.IsPrintFeatureSettingsEnabled;
                IsReadSuddenDecelEnabled = others.IsReadSuddenDecelEnabled;
                IsPrintSuddenDecelEnabled = others.IsPrintSuddenDecelEnabled;
                IsReadTripInfoEnabled = others.IsReadTripInfoEnabled;
                IsPrintTripInfoEnabled = others.IsPrintTripInfoEnabled;
                IsPrintOnePageTripInfoEnabled = others.IsPrintOnePageTripInfoEnabled;
                IsResetTripInfoEnabled = others.IsResetTripInfoEnabled;
                IsReadDutyCycleInfoEnabled = others.IsReadDutyCycleInfoEnabled;
                IsPrintDutyCycleInfoEnabled = others.IsPrintDutyCycleInfoEnabled;
                IsResetDutyCycleShortTermMap1InfoEnabled = others.IsResetDutyCycleShortTermMap1InfoEnabled;
                IsResetDutyCycleShortTermMap2InfoEnabled = others.IsResetDutyCycleShortTermMap2InfoEnabled;
                IsUsingLightBoxEnabled = others.IsUsingLightBoxEnabled;
                // The port string is copied by reference, and both objects then point at the same
                // immutable string.
                SelectedPort = others.SelectedPort;
            }
            else
            {
                // No need to call when the values are not different
                IsChanged = false;
            }

            // For example, if the two objects differ only in IsPrintFaultsEnabled, every property
            // is reassigned, IsChanged ends true, and the method returns true.
            return retValue;
        }

        /// <summary>
        /// Compares all eighteen values field by field and returns false on the first mismatch, so
        /// the order of checks affects only speed, not the result.
        /// </summary>
        public override bool IsEqualTo(ISettingsInfo _other)
        {
            AutoDownloadSettings others = _other as AutoDownloadSettings;
            if (others != null)
            {
                // Each check reads the other side through its public getter, which returns the
                // same field the setter writes.
                if (m_IsAutoDownloadEnabled != others.IsAutoDownloadEnabled)
                    return false;
                if (m_IsReadFaultsEnabled != others.IsReadFaultsEnabled)
                    return false;
                if (m_IsPrintFaultsEnabled != others.IsPrintFaultsEnabled)
                    return false;
                if (m_IsResetFaultsEnabled != others.IsResetFaultsEnabled)
                    return false;
                if (m_IsReadFeatureSettingsEnabled != others.IsReadFeatureSettingsEnabled)
                    return false;
                if (m_IsPrintFeatureSettingsEnabled != others.IsPrintFeatureSettingsEnabled)
                    return false;
                if (m_IsReadSuddenDecelEnabled != others.IsReadSuddenDecelEnabled)
                    return false;
                if (m_IsPrintSuddenDecelEnabled != others.IsPrintSuddenDecelEnabled)
                    return false;
                if (m_IsReadTripInfoEnabled != others.IsReadTripInfoEnabled)
                    return false;
                if (m_IsPrintTripInfoEnabled != others.IsPrintTripInfoEnabled)
                    return false;
                if (m_IsPrintOnePageTripInfoEnabled != others.IsPrintOnePageTripInfoEnabled)
                    return false;
                if (m_IsResetTripInfoEnabled != others.IsResetTripInfoEnabled)
                    return false;

                if (m_IsUsingLightBoxEnabled != others.IsUsingLightBoxEnabled)
                    return false;

                // String inequality in C# compares content, so two distinct strings with the same
                // text count as equal. A null port and an empty port count as different.
                if (m_SelectedPort != others.SelectedPort)
                    return false;
                // The duty-cycle checks read the other instance's private fields directly, which
                // is allowed inside the same class and yields the same values as the properties.
                if (m_IsReadDutyCycleInfoEnabled != others.m_IsReadDutyCycleInfoEnabled)
                    return false;
                if (m_IsPrintDutyCycleInfoEnabled != others.m_IsPrintDutyCycleInfoEnabled)
                    return false;
                if (m_IsResetDutyCycleShortTermMap1InfoEnabled != others.m_IsResetDutyCycleShortTermMap1InfoEnabled)
                    return false;
                if (m_IsResetDutyCycleShortTermMap2InfoEnabled != others.m_IsResetDutyCycleShortTermMap2InfoEnabled)
                    return false;

            }
            else
            {
                // An argument of another settings type, or null, is never equal to this object.
                return false;
            }

            // Reached only after every field matched.
            return true;
        }

        #endregion

        #region ISettingsSerializer Members

        /// <summary>
        /// Appends a new container element under the given parent and writes each value as a child
        /// element inside it. Calling it twice on the same parent adds a second container rather
        /// than replacing the first.
        /// </summary>
        public override void SaveToXml(XmlDocument _targetDocument, XmlElement _targetElement)
        {
            // The container element returned here becomes the parent for every value written below
            // it.
            XmlElement autoDownloadSettingElement = UtilXMLSettings.AppendElement(_targetElement, _targetDocument, Constants.AutoDownloadSettingsNodeName);
            // bool.ToString produces "True" or "False", and that text is what ExtractFromXml later
            // has to read back through GetBooleanValue.
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsEnabledNodeName, m_IsAutoDownloadEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsReadFaultsEnabledNodeName, m_IsReadFaultsEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintFaultsEnabledNodeName, m_IsPrintFaultsEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsResetFaultsEnabledNodeName, m_IsResetFaultsEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsReadFeatureSettingsEnabledNodeName, m_IsReadFeatureSettingsEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintFeatureSettingsEnabledNodeName, m_IsPrintFeatureSettingsEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsReadSuddenDecelEnabledNodeName, m_IsReadSuddenDecelEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintSuddenDecelEnabledNodeName, m_IsPrintSuddenDecelEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsReadTripInfoEnabledNodeName, m_IsReadTripInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintTripInfoEnabledNodeName, m_IsPrintTripInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintOnePageTripInfoEnabledNodeName, m_IsPrintOnePageTripInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsResetTripInfoEnabledNodeName, m_IsResetTripInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsUsingLightBoxEnabledNodeName, m_IsUsingLightBoxEnabled.ToString());
            // The port is written as its raw string, unlike the flags, which are converted with
            // ToString.
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadPortNodeName, m_SelectedPort);
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsReadDutyCycleInfoEnabledNodeName, m_IsReadDutyCycleInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsPrintDutyCycleInfoEnabledNodeName, m_IsPrintDutyCycleInfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsResetDutyCycleShortTermMap1InfoEnabledNodeName, m_IsResetDutyCycleShortTermMap1InfoEnabled.ToString());
            UtilXMLSettings.AppendElement(autoDownloadSettingElement, _targetDocument, Constants.AutoDownloadIsResetDutyCycleShortTermMap2InfoEnabledNodeName, m_IsResetDutyCycleShortTermMap2InfoEnabled.ToString());

            // The saved state now matches the object, so the dirty flag is cleared only after
            // every element has been appended.
            IsChanged = false;

        }

        /// <summary>
        /// Reads each value by its XPath under the given element and writes it directly to the
        /// field, bypassing the setters, so IsChanged keeps whatever value it had before. Returns
        /// false if any flag could not be read, but keeps going so that every value that is present
        /// is still applied.
        /// </summary>
        public override bool ExtractFromXml(XmlElement _parentElement)
        {
            // Starts true and is only ever lowered, so a single missing flag makes the whole
            // result false.
            bool allItemsFound = true;

            // A null result leaves the field holding its previous value, either a default or an
            // earlier load, and marks the load incomplete.
            bool? isEnabledValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsEnabledXPath);
            if (isEnabledValue != null)
            {
                // The cast is safe here because the null case has just been excluded.
                m_IsAutoDownloadEnabled = (bool)isEnabledValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isReadFaultsValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsReadFaultsEnabledXPath);
            if (isReadFaultsValue != null)
            {
                m_IsReadFaultsEnabled = (bool)isReadFaultsValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintFaultsValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintFaultsEnabledXPath);
            if (isPrintFaultsValue != null)
            {
                m_IsPrintFaultsEnabled = (bool)isPrintFaultsValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isResetFaultsValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsResetFaultsEnabledXPath);
            if (isResetFaultsValue != null)
            {
                m_IsResetFaultsEnabled = (bool)isResetFaultsValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isReadFeatureSettingsValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsReadFeatureSettingsEnabledXPath);
            if (isReadFeatureSettingsValue != null)
            {
                m_IsReadFeatureSettingsEnabled = (bool)isReadFeatureSettingsValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintFeatureSettingsValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintFeatureSettingsEnabledXPath);
            if (isPrintFeatureSettingsValue != null)
            {
                m_IsPrintFeatureSettingsEnabled = (bool)isPrintFeatureSettingsValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isReadSuddenDecelValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsReadSuddenDecelEnabledXPath);
            if (isReadSuddenDecelValue != null)
            {
                m_IsReadSuddenDecelEnabled = (bool)isReadSuddenDecelValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintSuddenDecelValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintSuddenDecelEnabledXPath);
            if (isPrintSuddenDecelValue != null)
            {
                m_IsPrintSuddenDecelEnabled = (bool)isPrintSuddenDecelValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isReadTripInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsReadTripInfoEnabledXPath);
            if (isReadTripInfoValue != null)
            {
                m_IsReadTripInfoEnabled = (bool)isReadTripInfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintTripInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintTripInfoEnabledXPath);
            if (isPrintTripInfoValue != null)
            {
                m_IsPrintTripInfoEnabled = (bool)isPrintTripInfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintOnePageTripInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintOnePageTripInfoEnabledXPath);
            if (isPrintOnePageTripInfoValue != null)
            {
                m_IsPrintOnePageTripInfoEnabled = (bool)isPrintOnePageTripInfoValue;
            }
            else
            {
                allItemsFound = false;
            }
            
            bool? isResetTripInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsResetTripInfoEnabledXPath);
            if (isResetTripInfoValue != null)
            {
                m_IsResetTripInfoEnabled = (bool)isResetTripInfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            // The duty-cycle flags are read after the trip flags, but their order in the file does
            // not matter because each lookup uses its own XPath.
            bool? isReadDutyCycleInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsReadDutyCycleInfoEnabledXPath);
            if (isReadDutyCycleInfoValue != null)
            {
                m_IsReadDutyCycleInfoEnabled = (bool)isReadDutyCycleInfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isPrintDutyCycleInfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsPrintDutyCycleInfoEnabledXPath);
            if (isPrintDutyCycleInfoValue != null)
            {
                m_IsPrintDutyCycleInfoEnabled = (bool)isPrintDutyCycleInfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isResetDutyCycleShortTermMap1InfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsResetDutyCycleShortTermMap1InfoEnabledXPath);
            if (isResetDutyCycleShortTermMap1InfoValue != null)
            {
                m_IsResetDutyCycleShortTermMap1InfoEnabled = (bool)isResetDutyCycleShortTermMap1InfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            bool? isResetDutyCycleShortTermMap2InfoValue = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsResetDutyCycleShortTermMap2InfoEnabledXPath);
            if (isResetDutyCycleShortTermMap2InfoValue != null)
            {
                m_IsResetDutyCycleShortTermMap2InfoEnabled = (bool)isResetDutyCycleShortTermMap2InfoValue;
            }
            else
            {
                allItemsFound = false;
            }

            // The light-box flag follows the same rule as the others: a missing value keeps the
            // old one and makes the method return false.
            bool? isUsingLightBoxEnabled = UtilXMLSettings.GetBooleanValue(_parentElement, Constants.AutoDownloadIsUsingLightBoxEnabledXPath);
            if(isUsingLightBoxEnabled != null)
            {
                m_IsUsingLightBoxEnabled = (bool)isUsingLightBoxEnabled;
            }
            else
            {
                allItemsFound = false;
            }

            // The port is assigned whatever the lookup returns, with no null check, and it has no
            // effect on the returned result.
            string selectedPort = UtilXMLSettings.GetTextValue(_parentElement, Constants.AutoDownloadPortXPath);
            m_SelectedPort = selectedPort;

            // For example, in a file that has every element except the light-box flag, all other
            // values are loaded and the method returns false.
            return allItemsFound;
        }

        #endregion

        /// <summary>
        /// Turns the auto-download and light-box switches off and marks the object changed so the
        /// reset is picked up by the next save.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            m_IsAutoDownloadEnabled = false;
            m_IsUsingLightBoxEnabled = false;
            IsChanged = true;
        }

        #endregion

    }
}
