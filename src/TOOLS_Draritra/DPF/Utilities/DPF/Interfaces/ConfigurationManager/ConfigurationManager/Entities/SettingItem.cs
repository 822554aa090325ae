namespace ConfigurationManager.Entities
{
    /// <summary>
    /// The settings item class that defines the language list.
    /// </summary>
    public class SettingItem
    {
        /// <summary>
        /// A key and display-text pair with no validation. Both values are stored exactly as
        /// passed, null included, and either can be replaced later through its setter.
        /// </summary>
        private string m_Key;
        private string m_Display;

        #region Key
        /// <summary>
        /// Gets or sets Key.
        /// </summary>
        public string Key
        {
            get
            {
                return m_Key;
            }
            set
            {
                m_Key = value;
            }
        }
        #endregion

        #region Display
        /// <summary>
        /// Gets or sets Display.
        /// </summary>
        public string Display
        {
            get
            {
                return m_Display;
            }
            set
            {
                m_Display = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of SettingItem class.
        /// </summary>
        public SettingItem(string _key, string _display)
        {
            m_Key = _key;
            m_Display = _display;
        }
        #endregion
    }
}
