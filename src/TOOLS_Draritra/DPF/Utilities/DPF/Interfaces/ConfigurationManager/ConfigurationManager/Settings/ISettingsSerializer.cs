using System.Xml;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a contract for serializing and deserializing configuration settings.
    /// </summary>
    internal interface ISettingsSerializer
    {
        #region SaveToXml
        /// <summary>
        /// Saves the state of this object an XML element.
        /// </summary>
        /// <param name="targetDocument">The XML document.</param>
        /// <param name="targetElement">The target parent XML element.</param>
        void SaveToXml(XmlDocument targetDocument, XmlElement targetElement);
        #endregion

        #region ExtractFromXml
        /// <summary>
        /// Extracts the state of this object from an XML element.
        /// </summary>
        /// <param name="parentElement">The source parent XML element containing this object's state.</param>
        bool ExtractFromXml(XmlElement parentElement);
        #endregion
    }
}
