namespace ConfigurationManager.Settings
{
    /// <summary>
    /// Defines operations for compare and set value.
    /// </summary>
    public interface ISettingsInfo
    {
        #region SetValues
        /// <summary>
        /// Copy all the member variables.
        /// </summary>
        /// <param name="other">Holds the object.</param>
        /// <returns>Returns true if set values otherwise false.</returns>
        bool SetValues(ISettingsInfo other);
        #endregion

        #region IsEqualTo
         /// <summary>
        /// Determines whether the state of target object is equal to this object.
        /// </summary>
        /// <param name="other">The target object.</param>
        /// <returns>Return true if both state are equal; otherwise, returns false.</returns>
        bool IsEqualTo(ISettingsInfo other);
        #endregion
    }
}
