/*
 * Holds four flags and three strings of miscellaneous program settings and moves them between
 * memory, another instance and an XML fragment. Inside RestorableSettings, SetValues copies the
 * edited copy into the saved one on apply and the reverse on revert, and only when IsEqualTo finds
 * a difference. SaveToXml writes one container element with seven children and clears IsChanged;
 * ExtractFromXml reads each value back by XPath, flags as booleans and the rest as text. A false
 * result from ExtractFromXml makes the model call RestoreDefaultSettings, so defaults replace the
 * whole group. Each property setter marks the object changed on any assignment.
 */
using System;
using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Other Settings.
    /// </summary>
    public class OtherSettings : BaseSettings
    {
        #region Data Members
        /// <summary>
        /// The four bool fields are written through bool.ToString as "True" or "False" and read
        /// back through GetBooleanValue; a null result there counts as a failed read.
        /// </summary>
        private bool m_IsManualConnectionEnable;
        private bool m_IsSimulatorModeEnable;
        /// <summary>
        /// The two filter strings may be empty: RestoreDefaultSettings sets them to string.Empty
        /// and ExtractFromXml accepts an empty value, failing only on null.
        /// </summary>
        private string m_TripParameterFilter;
        private string m_DeviceInfoFilter;
        /// <summary>
        /// Unlike the filters, an empty application version counts as a failed read.
        /// </summary>
        private string m_ApplicationVersion;
        private bool m_IsPCIdentifierUpdated;
        /// <summary>
        /// Stored, compared and saved as a bool like the other flags.
        /// </summary>
        private bool m_DebugLevel;
        #endregion

        #region IsManualConnectionEnable
        /// <summary>
        /// Gets or sets the IsManualConnectionEnable.
        /// </summary>
        public bool IsManualConnectionEnable
        {
            get 
            { 
                return m_IsManualConnectionEnable; 
            }
            set
            {
                m_IsManualConnectionEnable = value;
                // Any assignment marks the object as changed, even with the same value; SetValues
                // relies on this to flag the target of a copy.
                IsChanged = true;
            }
        }
        #endregion

        #region IsSimulatorModeEnable
        /// <summary>
        /// Gets or sets the IsSimulatorModeEnable.
        /// </summary>
        public bool IsSimulatorModeEnable
        {
            get 
            { 
                return m_IsSimulatorModeEnable; 
            }
            set
            {
                m_IsSimulatorModeEnable = value;
                IsChanged = true;
            }
        }
        #endregion

        #region TripParameterFilter
        /// <summary>
        /// Gets or sets the TripParameterFilter.
        /// </summary>
        public string TripParameterFilter
        {
            get 
            { 
                return m_TripParameterFilter; 
            }
            set
            {
                m_TripParameterFilter = value;
                IsChanged = true;
            }
        }
        #endregion

        #region DeviceInfoFilter
        /// <summary>
        /// Gets or sets the DeviceInfoFilter.
        /// </summary>
        public string DeviceInfoFilter
        {
            get 
            { 
                return m_DeviceInfoFilter; 
            }
            set
            {
                m_DeviceInfoFilter = value;
                IsChanged = true;
            }
        }
        #endregion

        #region ApplicationVersion
        /// <summary>
        /// Gets or sets the ApplicationVersion.
        /// </summary>
        public string ApplicationVersion
        {
            get 
            { 
                return m_ApplicationVersion; 
            }
            set
            {
                m_ApplicationVersion = value;
                IsChanged = true;
            }
        }
        #endregion

        #region IsPCIdentifierUpdated
        /// <summary>
        /// Gets or sets the IsPCIdentifierUpdated.
        /// </summary>
        public bool IsPCIdentifierUpdated
        {
            get
            {
                return m_IsPCIdentifierUpdated;
            }
            set
            {
                m_IsPCIdentifierUpdated = value;
                IsChanged = true;
            }
        }
        #endregion

        #region DebugLevel
        /// <summary>
        /// Gets or sets the DebugLevel.
        /// </summary>
        public bool DebugLevel
        {
            get
            {
                return m_DebugLevel;
            }
            set
            {
                m_DebugLevel = value;
                IsChanged = true;
            }
        }
        #endregion

        // Operations

        #region SetValues
        /// <summary>
        /// Copy all member variables.
        /// </summary>
        /// <param name="_other">Holds the OtherSettings object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        public override bool SetValues(ISettingsInfo _other)
        {
            OtherSettings other = _other as OtherSettings;
            // Compare first: when all seven values match nothing is copied, IsChanged is cleared
            // and false is returned, which is what ApplyChanges and RevertChanges pass back.
            bool retValue = (!IsEqualTo(_other));

            if ((null != other) && retValue)
            {
                // Seven setter calls, each setting IsChanged, so a copy leaves the target flagged.
                IsManualConnectionEnable = other.IsManualConnectionEnable;
                IsSimulatorModeEnable = other.IsSimulatorModeEnable;
                TripParameterFilter = other.TripParameterFilter;
                DeviceInfoFilter = other.DeviceInfoFilter;
                ApplicationVersion = other.ApplicationVersion;
                IsPCIdentifierUpdated = other.IsPCIdentifierUpdated;
                DebugLevel = other.DebugLevel;
            }
            else
            {
                // Reached when the values already match.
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
            OtherSettings other = _other as OtherSettings;

            if (null != other)
            {
                // Bool fields compare by value and string fields by content, with null equal to
                // null; the first difference ends the check.
                if (m_IsManualConnectionEnable != other.IsManualConnectionEnable)
                {
                    return false;
                }
                if (m_IsSimulatorModeEnable != other.IsSimulatorModeEnable)
                {
                    return false;
                }
                // A null filter and an empty filter are not equal here, so a freshly constructed
                // instance, whose strings are null, differs from one restored to defaults, whose
                // filters are empty.
                if (m_TripParameterFilter != other.TripParameterFilter)
                {
                    return false;
                }
                if (m_DeviceInfoFilter != other.DeviceInfoFilter)
                {
                    return false;
                }
                if (m_ApplicationVersion != other.ApplicationVersion)
                {
                    return false;
                }
                if (m_IsPCIdentifierUpdated != other.IsPCIdentifierUpdated)
                {
                    return false;
                }
                if (m_DebugLevel != other.DebugLevel)
                {
                    return false;
                }
                return true;
            }
            // Anything that is not an OtherSettings, including null, is never equal.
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
            // Adds one container element under the given parent and then the seven values as its
            // children.
            XmlElement settingsEle = UtilXMLSettings.AppendElement(_targetElement,
                _targetDocument, Constants.OtherSettingsNodeName);

            // bool.ToString gives "True" or "False", which is the text written for each flag.
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsIsManualConnectionEnableNodeName, m_IsManualConnectionEnable.ToString());
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsIsSimulatorModeEnableNodeName, m_IsSimulatorModeEnable.ToString());
            // Filter strings are written as they are, including when empty.
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsTripParameterFilterNodeName, m_TripParameterFilter);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsDeviceInfoFilterNodeName, m_DeviceInfoFilter);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsApplicationVersionNodeName, m_ApplicationVersion);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsIsPCIdentifierUpdatedNodeName, m_IsPCIdentifierUpdated.ToString());
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.OtherSettingsDebugLevelNodeName, m_DebugLevel.ToString());

            // Once written out, the object counts as unchanged; the model saves only the saved
            // copy.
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
            // Starts true and is only ever set false, so every value is still tried after one
            // fails and values read before and after a failure stay assigned.
            bool returnValue = true;

            // Get Manual Connection Status.
            bool? isManualConnectionEnable = UtilXMLSettings.GetBooleanValue(_parentElement, 
                Constants.OtherSettingsIsManualConnectionEnableXPath);

            // A null result is a failed read and leaves the field as it was.
            if (null != isManualConnectionEnable)
            {
                m_IsManualConnectionEnable = isManualConnectionEnable.Value;
            }
            else
            {
                returnValue = false;
            }

            // Get Simulation Mode Status.
            bool? isSimulatorModeEnable = UtilXMLSettings.GetBooleanValue(_parentElement,
                Constants.OtherSettingsIsSimulatorModeEnableXPath);

            if (null != isSimulatorModeEnable)
            {
                m_IsSimulatorModeEnable = isSimulatorModeEnable.Value;
            }
            else
            {
                returnValue = false;
            }

            // Get Trip Parameter Filter
            string tripParameterFilter = UtilXMLSettings.GetTextValue(_parentElement,
                Constants.OtherSettingsTripParameterFilterXPath);

            // Only null fails here; an empty filter is accepted and stored, matching the empty
            // default.
            if (null != tripParameterFilter)
            {
                m_TripParameterFilter = tripParameterFilter;
            }
            else
            {
                returnValue = false;
            }

            // Get Device Info Filter
            string deviceInfoFilter = UtilXMLSettings.GetTextValue(_parentElement,
                Constants.OtherSettingsDeviceInfoFilterXPath);

            if (null != deviceInfoFilter)
            {
                m_DeviceInfoFilter = deviceInfoFilter;
            }
            else
            {
                returnValue = false;
            }

            // Get Application Version.
            string applicationVersion = UtilXMLSettings.GetTextValue(_parentElement,
                Constants.OtherSettingsApplicationVersionXPath);

            // Both null and empty fail, so an empty version element makes the whole group report
            // failure.
            if ((null != applicationVersion) && (applicationVersion != string.Empty))
            {
                m_ApplicationVersion = applicationVersion;
            }
            else
            {
                returnValue = false;
            }

            // Get PC Identifier updated status
            bool? isPCIdentifierUpdated = UtilXMLSettings.GetBooleanValue(_parentElement,
                Constants.OtherSettingsIsPCIdentifierUpdatedXPath);

            if (null != isPCIdentifierUpdated)
            {
                m_IsPCIdentifierUpdated = isPCIdentifierUpdated.Value;
            }
            else
            {
                returnValue = false;
            }

            // Get Debug Level Status.
            bool? debugLevel = UtilXMLSettings.GetBooleanValue(_parentElement,
                Constants.OtherSettingsDebugLevelXPath);

            if (null != debugLevel)
            {
                m_DebugLevel = debugLevel.Value;
            }
            else
            {
                returnValue = false;
            }

            // Any single failure returns false; the model then calls RestoreDefaultSettings, which
            // replaces all seven fields, including those read successfully. IsChanged is not
            // touched here.
            return returnValue;
        }
        #endregion

        #region RestoreDefaultSettings
        /// <summary>
        /// Initial value set with Other settings.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            // Defaults: all four flags false, both filters empty and a fixed version string;
            // IsChanged is set so that SaveToXml is what clears it again.
            m_IsManualConnectionEnable = false;
            m_IsSimulatorModeEnable = false;
            m_TripParameterFilter = string.Empty;
            m_DeviceInfoFilter = string.Empty;
            // The version default is a literal here, not read from the running assembly.
            m_ApplicationVersion = "5.5.0.11";
            m_IsPCIdentifierUpdated = false;
            m_DebugLevel = false;
            IsChanged = true;
        }
        #endregion
    }
}
