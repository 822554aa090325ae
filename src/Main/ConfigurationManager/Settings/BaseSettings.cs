/*
 * Abstract base that every settings group derives from; it adds no logic beyond a shared dirty
 * flag and leaves comparison, copying, XML saving and loading, and default restoring to each
 * subclass.
 */
using System.Xml;

namespace ConfigurationManager.Settings
{
    public abstract class BaseSettings: ISettingsInfo, ISettingsSerializer
    {
        #region private members

        private bool m_IsChanged;

        #endregion

        #region protected and public members

        #region BaseSettings Members

        public abstract bool SetValues(ISettingsInfo _other);
        
        public abstract bool IsEqualTo(ISettingsInfo _other);

        #endregion

        #region ISettingsSerializer Members

        public abstract void SaveToXml(XmlDocument _targetDocument, XmlElement _targetElement);

        public abstract bool ExtractFromXml(XmlElement _parentElement);

        #endregion

        /// <summary>
        /// Plain stored flag that starts false; it is virtual so subclasses can override it.
        /// </summary>
        public virtual bool IsChanged
        {
            get => m_IsChanged;
            set => m_IsChanged = value;
        }

        public abstract void RestoreDefaultSettings();
        #endregion

    }
}
