/*
 * These tests pin down the rules for reading and writing the configuration file that the job tests
 * don't reach. They cover how a section with an empty or lower-case value is read, which values
 * survive an apply untouched, and whether an apply with no changes touches the file. Each test
 * builds its file through the view model and then edits it by hand. It reseals where the CRC check
 * should pass, so that only the rule under test decides the result.
 */
using System.IO;
using ConfigurationManager.ViewModels;
using Xunit;

namespace ConfigurationManager.Tests
{
    /// <summary>
    /// The rules that opening and applying rest on.
    /// </summary>
    public class RuleTests
    {
        #region Reading sections

        [Fact]
        public void Open_SectionWithAnEmptyValueFallsBackToItsDefaults_OtherSectionsKeepTheirs()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                settings.SelectedLanguageCode = "FR";
                settings.SelectedDatalinkConnection = "UIAdv_SetLblRoadRelay";
                settings.SelectedDataLinkProtocol = "UIAdv_SetLblJ1587";
                settings.ApplyChanges();
                // Emptying only the protocol makes the whole datalink section fall back to its
                // defaults, connection included. The language, saved as FR in its own section,
                // survives.
                folder.WriteValue("DatalinkConnectionSettings/DatalinkProtocol", "", true);

                settings = folder.Open();

                Assert.Equal("UIAdv_SetLblEngine", settings.SelectedDatalinkConnection);
                Assert.Equal("UIAdv_SetLblJ1939", settings.SelectedDataLinkProtocol);
                Assert.Equal("FR", settings.SelectedLanguageCode);
                // The fallback is taken as the saved state, so reading it leaves nothing pending.
                Assert.False(settings.AreChangesPending());
            }
        }

        [Fact]
        public void Open_EmptyEngineManufacturerReadsAsAll_WithoutFailingItsSection()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                settings.SelectedUnitOfMeasurement = "UIAdv_SetLblMetric";
                settings.SelectedEngineManufacturer = "UIAdv_SetListEngineManufacturerDCEC";
                settings.ApplyChanges();
                // Unlike an empty protocol, an empty engine manufacturer is read as the "All"
                // choice. The rest of its section, here the metric unit, is kept.
                folder.WriteValue("MiscellaneousSettings/EngineManufacturer", "", true);

                settings = folder.Open();

                Assert.Equal("UIAdv_SetListEngineManufacturerAll", settings.SelectedEngineManufacturer);
                Assert.Equal("UIAdv_SetLblMetric", settings.SelectedUnitOfMeasurement);
            }
        }

        [Fact]
        public void Open_LanguageCodeSavedInLowerCaseReadsInUpperCase()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                folder.Open();
                // The code is stored in lower case and resealed, so the upper-case FR can only
                // come from how the open reads it.
                folder.WriteValue("LanguageSettings/CurrentLanguage", "fr", true);

                Assert.Equal("FR", folder.Open().SelectedLanguageCode);
            }
        }

        [Fact]
        public void Open_KeepsTheLightBoxAndPortSettings_ThroughAnotherApply()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                folder.Open();
                // Only the second edit reseals, and that reseal covers both edits because the CRC
                // is taken over the whole document.
                folder.WriteValue("AutoDownloadSettings/IsUsingLightBoxEnabled", "True", false);
                folder.WriteValue("AutoDownloadSettings/Port", "COM3", true);

                ConfigurationSettingsViewModel settings = folder.Open();

                Assert.True(settings.IsUsingLightBoxEnabled);
                Assert.Equal("COM3", settings.SelectedPort);
                Assert.False(settings.AreChangesPending());

                settings.IsReadFaultsEnabled = true;
                // An apply of an unrelated change in the same section must write these two values
                // back exactly as they were read.
                settings.ApplyChanges();

                Assert.Equal("True", folder.ReadValue("AutoDownloadSettings/IsUsingLightBoxEnabled"));
                Assert.Equal("COM3", folder.ReadValue("AutoDownloadSettings/Port"));
            }
        }

        #endregion

        #region Applying

        [Fact]
        public void ApplyChanges_WithNothingChanged_LeavesTheFileAsItWas()
        {
            using (ConfigurationFolder folder = new ConfigurationFolder())
            {
                ConfigurationSettingsViewModel settings = folder.Open();
                // The comment is appended after the root element. Any rewrite by ApplyChanges
                // would be caught unless it reproduced the file exactly, comment included.
                File.AppendAllText(folder.FilePath, "<!-- untouched -->");
                string before = File.ReadAllText(folder.FilePath);

                settings.ApplyChanges();

                Assert.Equal(before, File.ReadAllText(folder.FilePath));
            }
        }

        #endregion
    }
}
