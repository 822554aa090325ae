/*
 * Holds four string choices for the data link connection and moves them between memory, another
 * instance and an XML fragment. The model wraps it in RestorableSettings, where ApplyChanges calls
 * SetValues on the saved copy with the edited copy and RevertChanges does the reverse, with
 * IsEqualTo deciding whether anything is copied. SaveToXml writes one container element with four
 * text children and clears IsChanged. ExtractFromXml reads the four values back by XPath and
 * returns false if any is null or empty, after which the model calls RestoreDefaultSettings. Every
 * property setter marks the object changed, whether or not the value differs.
 */
using System.Xml;
using ConfigurationManager.Utilities;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Datalink Connection Settings.
    /// </summary>
    public class DatalinkConnectionSettings : BaseSettings
    {
        #region Data Members
        /// <summary>
        /// Backing fields; IsEqualTo and SaveToXml read them directly, and ExtractFromXml and
        /// RestoreDefaultSettings write them directly, so those paths bypass the setters and handle
        /// IsChanged on their own.
        /// </summary>
        private string m_SelectedDataLinkConnection;
        private string m_SelectedDataLinkAdapter;
        private string m_SelectedDeviceSelection;
        private string m_SelectedDataLinkProtocol;
        #endregion

        #region SelectedDataLinkConnection
        /// <summary>
        /// Gets or sets the SelectedDataLinkConnection.
        /// </summary>
        public string SelectedDataLinkConnection
        {
            get 
            { 
                return m_SelectedDataLinkConnection; 
            }
            set
            {
                m_SelectedDataLinkConnection = value;
                // Any assignment marks the object as changed, even when the new value equals the
                // old one; SetValues copies through these setters so that the target gets flagged.
                IsChanged = true;
            }
        }
        #endregion

        #region SelectedDataLinkAdapter
        /// <summary>
        /// Gets or sets the SelectedDataLinkAdapter.
        /// </summary>
        public string SelectedDataLinkAdapter
        {
            get
            {
                return m_SelectedDataLinkAdapter;
            }
            set
            {
                m_SelectedDataLinkAdapter = value;
                IsChanged = true;
            }
        }
        #endregion

        #region SelectedDeviceSelection
        /// <summary>
        /// Gets or sets the SelectedDeviceSelection.
        /// </summary>
        public string SelectedDeviceSelection
        {
            get 
            { 
                return m_SelectedDeviceSelection; 
            }
            set
            {
                m_SelectedDeviceSelection = value;
                IsChanged = true;
            }
        }
        #endregion

        #region SelectedDataLinkProtocol
        /// <summary>
        /// Gets or sets the SelectedDataLinkProtocol.
        /// </summary>
        public string SelectedDataLinkProtocol
        {
            get 
            { 
                return m_SelectedDataLinkProtocol; 
            }
            set
            {
                m_SelectedDataLinkProtocol = value;
                IsChanged = true;
            }
        }
        #endregion

        // Operations

        #region SetValues
        /// <summary>
        /// Copy all member variables.
        /// </summary>
        /// <param name="_other">Holds the DatalinkConnectionSettings object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        public override bool SetValues(ISettingsInfo _other)
        {
            DatalinkConnectionSettings other = _other as DatalinkConnectionSettings;
            // Compare before copying: when both hold the same four strings nothing is copied and
            // false is returned, so ApplyChanges and RevertChanges in RestorableSettings return
            // false when there was nothing to move.
            bool retValue = (!IsEqualTo(_other));

            if ((null != other) && retValue)
            {
                // Copying through the properties rather than the fields sets IsChanged on this
                // object.
                SelectedDataLinkConnection = other.SelectedDataLinkConnection;
                SelectedDataLinkAdapter = other.SelectedDataLinkAdapter;
                SelectedDeviceSelection = other.SelectedDeviceSelection;
                SelectedDataLinkProtocol = other.SelectedDataLinkProtocol;
            }
            else
            {
                // Reached when the values already match, so the object is marked unchanged.
                IsChanged = false;
            }

            // True means values were copied; for example, applying an edit that changed only the
            // protocol returns true and leaves IsChanged set.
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
            DatalinkConnectionSettings other = _other as DatalinkConnectionSettings;

            if (null != other)
            {
                // String inequality compares contents, and two nulls count as equal, so two
                // freshly constructed instances with all fields null compare equal and the
                // constructor's RevertChanges in RestorableSettings copies nothing.
                if (m_SelectedDataLinkConnection != other.SelectedDataLinkConnection)
                {
                    return false;
                }
                if (m_SelectedDataLinkAdapter != other.SelectedDataLinkAdapter)
                {
                    return false;
                }
                if (m_SelectedDeviceSelection != other.SelectedDeviceSelection)
                {
                    return false;
                }
                if (m_SelectedDataLinkProtocol != other.SelectedDataLinkProtocol)
                {
                    return false;
                }
                return true;
            }
            // Anything that is not a DatalinkConnectionSettings, including null, is never equal.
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
            // Adds one container element under the given parent, then the four values as its
            // children.
            XmlElement settingsEle = UtilXMLSettings.AppendElement(_targetElement,
                _targetDocument, Constants.DatalinkConnectionSettingsNodeName);

            UtilXMLSettings.AppendElement(settingsEle, _targetDocument, 
                Constants.DatalinkConnectionDatalinkNodeName, m_SelectedDataLinkConnection);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.DatalinkConnectionDatalinkAdapterNodeName, m_SelectedDataLinkAdapter);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.DatalinkConnectionDeviceSelectionNodeName, m_SelectedDeviceSelection);
            UtilXMLSettings.AppendElement(settingsEle, _targetDocument,
                Constants.DatalinkConnectionDatalinkProtocolNodeName, m_SelectedDataLinkProtocol);

            // Once written out, the object counts as unchanged; the model calls this on the saved
            // copy only.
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
            // Starts true and is only ever set false, so every field is still tried after one
            // fails, and any value that was read stays assigned.
            bool returnValue = true;

            // Get Datalink Connection.
            string datalinkConnection = UtilXMLSettings.GetTextValue(_parentElement, Constants.DatalinkConnectionDatalinkXPath);

            // A missing value and an empty value are treated alike as a failed read; the field
            // keeps its previous value.
            if((null != datalinkConnection) && (datalinkConnection != string.Empty))
            {
                m_SelectedDataLinkConnection = datalinkConnection;
            }
            else
            {
                returnValue = false;
            }

            // Get Datalink Adapter.
            string datalinkAdapter = UtilXMLSettings.GetTextValue(_parentElement, Constants.DatalinkConnectionDatalinkAdapterXPath);

            if((null != datalinkAdapter) && (datalinkAdapter != string.Empty))
            {
                m_SelectedDataLinkAdapter = datalinkAdapter;
            }
            else
            {
                returnValue = false;
            }

            // Get Device Selection.
            string deviceSelection = UtilXMLSettings.GetTextValue(_parentElement, Constants.DatalinkConnectionDeviceSelectionXPath);

            if((null != deviceSelection) && (deviceSelection != string.Empty))
            {
                m_SelectedDeviceSelection = deviceSelection;
            }
            else
            {
                returnValue = false;
            }

            // Get DataLink Protocol.
            string datalinkProtocol = UtilXMLSettings.GetTextValue(_parentElement, Constants.DatalinkConnectionDatalinkProtocolXPath);

            if((null != datalinkProtocol) && (datalinkProtocol != string.Empty))
            {
                m_SelectedDataLinkProtocol = datalinkProtocol;
            }
            else
            {
                returnValue = false;
            }

            // On false the model calls RestoreDefaultSettings, which overwrites all four fields,
            // including those read successfully here. This method leaves IsChanged as it was.
            return returnValue;
        }
        #endregion

        #region RestoreDefaultSettings
        /// <summary>
        /// Initial value set with Datalink Connection settings.
        /// </summary>
        public override void RestoreDefaultSettings()
        {
            // Stores enum member names through ToString, so the stored text is the member name
            // itself; renaming a member changes what is written and what later matches.
            m_SelectedDataLinkConnection = DataLinkConnection.UIAdv_SetLblEngine.ToString();
            // Empty strings here count as a failed read in ExtractFromXml if saved and loaded
            // back.
            m_SelectedDataLinkAdapter = "";
            m_SelectedDeviceSelection = "";
            m_SelectedDataLinkProtocol = DataLinkProtocol.UIAdv_SetLblJ1939.ToString();
            // Set to true although nothing was copied; SaveToXml is what clears it again.
            IsChanged = true;
        }
        #endregion

        #region DataLinkConnection
        /// <summary>
        /// Datalink connection types
        /// </summary>
        public enum DataLinkConnection
        {
            /// <summary>
            /// Only the member names are used, as stored text, through ToString in
            /// RestoreDefaultSettings.
            /// </summary>
            UIAdv_SetLblEngine,
            UIAdv_SetLblRoadRelay
        }
        #endregion

        #region DataLinkProtocol
        /// <summary>
        /// Datalink protocol types
        /// </summary>
        public enum DataLinkProtocol
        {
            /// <summary>
            /// As with DataLinkConnection, the member names serve as stored string values.
            /// </summary>
            UIAdv_SetLblJ1939,
            UIAdv_SetLblJ1587,
            UIAdv_SetLblAutoDetect,
        }
        #endregion
    }
}
