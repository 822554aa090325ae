using System.Xml;

namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Interace which contains all basic settings to be implemented
    /// </summary>
    public interface ISettingsInfo
    {
        /// <summary>
        /// Indicates if the object as been altered since the last save operation
        /// </summary>
        bool IsChanged
        {
            // In the settings classes shown, every property assignment sets this to true, even
            // when the value does not change.
            get;
            // SaveToXml sets it to false, and so does a SetValues call that copies nothing.
            // ExtractFromXml leaves it untouched, so a freshly loaded object is not marked as
            // changed.
            set;
        }

        /// <summary>
        /// Set all values to the setting object from another settings object
        /// </summary>
        /// <param name="_other">Other settings object reference</param>
        /// <returns>Bool indicating if the values were different and have been copied</returns>
        bool SetValues(ISettingsInfo _other);

        /// <summary>
        /// Check if the object is equal to another setting object
        /// </summary>
        /// <param name="_other">Other settings object reference</param>
        /// <returns>Bool indicating if the two object are equal or not</returns>
        bool IsEqualTo(ISettingsInfo _other);
    }

    /// <summary>
    /// Interface to be implemented by all settings install objects
    /// </summary>
    public interface ISettingsSerializer
    {
        /// <summary>
        /// Save the settings objet to XML node
        /// </summary>
        /// <param name="_targetDocument">XML document</param>
        /// <param name="_targetElement">Parent element</param>
        void SaveToXml(XmlDocument _targetDocument, XmlElement _targetElement);

        /// <summary>
        /// Extract the setting object from an XML node
        /// </summary>
        /// <param name="_parentElement">Parent XML element</param>
        /// <returns>Bool indicating if all items have been found or not</returns>
        bool ExtractFromXml(XmlElement _parentElement);
    }
}
