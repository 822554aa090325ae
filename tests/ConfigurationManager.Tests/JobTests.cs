/*
 * Each test runs against its own temporary folder and drives the view model as a settings screen
 * would, then checks both its properties and the sealed XML file under it. Most tests open the
 * folder, edit, apply or revert, and reopen, so that each step's effect on the file and on the
 * pending-change state can be seen. Two helpers use reflection so the edit and revert tests reach
 * every writable property without naming them. The last test skips the view model and calls the
 * model's per-section apply, revert, save and restore directly.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ConfigurationManager.Models;
using ConfigurationManager.Settings;
using ConfigurationManager.ViewModels;
using Xunit;

namespace ConfigurationManager.Tests
{
    /// <summary>
    /// One test for each job of the library, J1 to J7.
    /// </summary>
    public class JobTests
    {
        #region Helpers

        /// <summary>
        /// These are the public properties of the view model that have a setter. J2 and J5 loop
        /// over them, so a new writable property is tested without changing the tests, as long as
        /// it is a bool or a string.
        /// </summary>
        private static IEnumerable<PropertyInfo> EditableProperties()
        {
            return typeof(ConfigurationSettingsViewModel).GetProperties().Where(_property => _property.CanWrite);
        }

        /// <summary>
        /// The result always differs from the input. A bool is negated. Any other value is cast to
        /// string and gets "X" appended, so "EN" becomes "ENX" and null becomes "X". A property of
        /// any other type would throw at the cast.
        /// </summary>
        private static object ChangedValue(object _value)
        {
            if (_value is bool)
            {
                return !(bool)_value;
            }
            return (string)_value + "X";
        }

        #endregion

        #region J1 Open

        /// <summary>
        /// The first open of an empty folder must create a sealed file that holds the defaults,
        /// with nothing pending. Editing the version and resealing then shows that a later open
        /// reads the file rather than writing defaults again.
        /// </summary>
        [Fact]
        public void Open_FirstTimeWritesDefaults_LaterReadsSavedValues()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();

                Assert.True(folder.IsSealed());
                Assert.Equal("EN", folder.ReadValue("LanguageSettings/CurrentLanguage"));
                Assert.Equal("EN", settings.SelectedLanguageCode);
                Assert.Equal("UIAdv_SetLblEngine", settings.SelectedDatalinkConnection);
                Assert.Equal("UIAdv_SetLblJ1939", settings.SelectedDataLinkProtocol);
                Assert.Equal("UIAdv_SetLblEnglish", settings.SelectedUnitOfMeasurement);
                Assert.Equal("5.5.0.11", settings.ApplicationVersion);
                Assert.False(settings.AreChangesPending());

                // The reseal is needed: an edit left without a fresh CRC is rejected on open, as
                // J6 shows, and the version would come back as the default.
                folder.WriteValue("OtherSettings/ApplicationVersion", "6.0", true);
                settings = folder.Open();

                Assert.Equal("6.0", settings.ApplicationVersion);
                Assert.False(settings.AreChangesPending());
            }
        }

        #endregion

        #region J2 Edit

        /// <summary>
        /// The list is cleared before each set, so Assert.Single fails if a setter raises no
        /// notification, raises it twice, or also notifies a second property.
        /// </summary>
        [Fact]
        public void SettingAProperty_ChangesCurrentSettingsAndNotifiesItsName()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                List<string> notified = new List<string>();
                settings.PropertyChanged += (_sender, _args) => notified.Add(_args.PropertyName);

                foreach (PropertyInfo property in EditableProperties())
                {
                    object value = ChangedValue(property.GetValue(settings));
                    notified.Clear();

                    property.SetValue(settings, value);

                    Assert.Equal(property.Name, Assert.Single(notified));
                    Assert.Equal(value, property.GetValue(settings));
                }
                // The edit goes only to the current copy of the language section, and its saved
                // copy keeps "EN" until changes are applied.
                Assert.Equal("ENX", settings.CurrentLangSettings.SelectedLanguageCode);
                Assert.Equal("EN", settings.SavedLangSettings.SelectedLanguageCode);
            }
        }

        #endregion

        #region J3 Pending changes

        /// <summary>
        /// Both ways back to "nothing pending" are covered, apply and revert, each after a single
        /// edit in a different section.
        /// </summary>
        [Fact]
        public void AreChangesPending_TrueAfterAnEdit_FalseAfterApplyOrRevert()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();

                settings.IsSimulatorModeEnable = true;
                Assert.True(settings.AreChangesPending());
                settings.ApplyChanges();
                Assert.False(settings.AreChangesPending());

                settings.SelectedEditDataPlate = "UIAdv_SetListEditDataPlateIfBlankUnitNumber";
                Assert.True(settings.AreChangesPending());
                settings.RevertChanges();
                Assert.False(settings.AreChangesPending());
            }
        }

        #endregion

        #region J4 Apply

        [Fact]
        public void ApplyChanges_RewritesTheFileWithAFreshCrc_NextOpenReadsIt()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                // "@CRC" selects the CRC attribute of the root, and the helper reads its text in
                // the same way as an element's.
                string crcBefore = folder.ReadValue("@CRC");

                settings.SelectedLanguageCode = "FR";
                settings.SelectedUnitOfMeasurement = "UIAdv_SetLblMetric";
                settings.ApplyChanges();

                Assert.True(folder.IsSealed());
                // A different CRC shows that the file was rewritten with the new content and
                // sealed again.
                Assert.NotEqual(crcBefore, folder.ReadValue("@CRC"));
                ConfigurationSettingsViewModel reopened = folder.Open();
                Assert.Equal("FR", reopened.SelectedLanguageCode);
                Assert.Equal("UIAdv_SetLblMetric", reopened.SelectedUnitOfMeasurement);
                Assert.False(reopened.AreChangesPending());
            }
        }

        #endregion

        #region J5 Revert

        [Fact]
        public void RevertChanges_PutsEveryEditedPropertyBackAndNotifiesIt()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                // The original value of every writable property is captured before any edit, keyed
                // by its PropertyInfo, so it can be compared after the revert.
                Dictionary<PropertyInfo, object> saved = EditableProperties().ToDictionary(_property => _property, _property => _property.GetValue(settings));
                foreach (PropertyInfo property in saved.Keys)
                {
                    property.SetValue(settings, ChangedValue(saved[property]));
                }
                List<string> notified = new List<string>();
                // The handler is attached only after all edits, so the list holds just what
                // RevertChanges raises. Every edited property must be restored and must also be
                // named in a notification.
                settings.PropertyChanged += (_sender, _args) => notified.Add(_args.PropertyName);

                settings.RevertChanges();

                foreach (PropertyInfo property in saved.Keys)
                {
                    Assert.Equal(saved[property], property.GetValue(settings));
                    Assert.Contains(property.Name, notified);
                }
            }
        }

        #endregion

        #region J6 Integrity

        /// <summary>
        /// The test runs twice. The first run leaves valid XML whose content no longer matches its
        /// CRC, because the edit is saved without a reseal. The second run cuts the file to half
        /// its length, which removes the closing root tag.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Open_RejectsAFileThatFailsItsCrc_AndRewritesTheDefaults(bool _cutShort)
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                settings.SelectedLanguageCode = "FR";
                settings.ApplyChanges();
                if (_cutShort)
                {
                    string content = File.ReadAllText(folder.FilePath);
                    File.WriteAllText(folder.FilePath, content.Substring(0, content.Length / 2));
                }
                else
                {
                    folder.WriteValue("MiscellaneousSettings/UnitOfMeasurement", "UIAdv_SetLblMetric", false);
                }

                settings = folder.Open();

                // The applied FR and the unsealed metric edit are both lost. The reopened settings
                // and the rewritten, sealed file hold the defaults again.
                Assert.Equal("EN", settings.SelectedLanguageCode);
                Assert.Equal("UIAdv_SetLblEnglish", settings.SelectedUnitOfMeasurement);
                Assert.True(folder.IsSealed());
                Assert.Equal("EN", folder.ReadValue("LanguageSettings/CurrentLanguage"));
            }
        }

        #endregion

        #region J7 Model

        [Fact]
        public void Model_AppliesRevertsSavesAndRestoresSections()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsModel model = new ConfigurationSettingsModel();
                // Restoring from a folder that has no file yet returns false.
                Assert.False(model.RestoreStateFromFile(folder.FilePath));

                model.LangSettings.CurrentSettings.SelectedLanguageCode = "FR";
                Assert.True(model.ApplyLangSettings());
                // A second apply with nothing new returns false, so the result tells whether the
                // saved copy changed.
                Assert.False(model.ApplyLangSettings());
                model.OtherSettings.CurrentSettings.ApplicationVersion = "6.0";
                Assert.True(model.RevertOtherSettings());
                // Nothing was restored, so the saved version is null, and reverting copies that
                // null back over "6.0".
                Assert.Null(model.OtherSettings.CurrentSettings.ApplicationVersion);
                Assert.True(model.SaveStateToFile(folder.FilePath));

                ConfigurationSettingsModel restored = new ConfigurationSettingsModel();
                restored.RestoreStateFromFile(folder.FilePath);

                Assert.True(folder.IsSealed());
                Assert.Equal("FR", restored.LangSettings.SavedSettings.SelectedLanguageCode);
                Assert.Equal("5.5.0.11", restored.OtherSettings.SavedSettings.ApplicationVersion);
            }
        }

        #endregion
    }
}
