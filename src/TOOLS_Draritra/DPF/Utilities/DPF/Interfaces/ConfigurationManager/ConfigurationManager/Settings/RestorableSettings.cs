namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines a container for Restorable Settings.
    /// </summary>
    public class RestorableSettings<T> where T : ISettingsInfo, new()
    {
        /// <summary>
        /// The original is the saved copy and the changed one is the edited copy. Apply copies
        /// edited into saved; revert copies saved into edited.
        /// </summary>
        private T m_OriginalSettings;
        private T m_ChangedSettings;

        #region RestorableSettings
        public RestorableSettings()
        {
            // Both copies start as fresh, separate instances, so edits to one never show up in the
            // other.
            m_OriginalSettings = new T();
            m_ChangedSettings = new T();
            // This brings the edited copy in line with the saved one. When the two already match,
            // it only clears the edited copy's IsChanged.
            RevertChanges();
        }
        #endregion

        #region CurrentSettings
        /// <summary>
        /// Gets the current settings.
        /// </summary>
        public T CurrentSettings
        {
            get 
            { 
                return m_ChangedSettings; 
            }
        }
        #endregion

        #region SavedSettings
        /// <summary>
        /// Gets the saved settings.
        /// </summary>
        public T SavedSettings
        {
            get 
            { 
                return m_OriginalSettings; 
            }
        }
        #endregion

        // Operations

        #region AreChangesPending
        /// <summary>
        /// Determines whether there are changes which are not applied.
        /// </summary>
        /// <returns>True if there are pending changes otherwise false.</returns>
        public bool AreChangesPending()
        {
            // Pending means the two copies differ by the type's own IsEqualTo, which for language
            // settings ignores case.
            return (!m_OriginalSettings.IsEqualTo(m_ChangedSettings));
        }
        #endregion

        #region ApplyChanges
        /// <summary>
        /// Applies all the saved changes.
        /// </summary>
        /// <returns>Returns true if apply changes works else false.</returns>
        public bool ApplyChanges()
        {
            // Returns false when the copies already match.
            return m_OriginalSettings.SetValues(m_ChangedSettings);
        }
        #endregion

        #region RevertChanges
        /// <summary>
        /// Reverts all the saved changes.
        /// </summary>
        /// <returns>Returns true if revert changes works else fasle.</returns>
        public bool RevertChanges()
        {
            // Returns false when the copies already match. The saved copy itself is never modified
            // here.
            return m_ChangedSettings.SetValues(m_OriginalSettings);
        }
        #endregion
    }
}
