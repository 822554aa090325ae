/*
 * Holds the fixed names used to locate settings in an XML configuration document: the file name,
 * the root element, an attribute name, and for each settings section its element name plus the
 * names and relative XPaths of the values inside it. Each XPath is built by hand as the section
 * name, a slash, then the leaf name. For example, "AutoDownloadSettings" plus "/" plus "Port"
 * gives "AutoDownloadSettings/Port". The XPaths have no leading slash and do not include the root
 * name, so they select correctly only when evaluated from the root element as context node.
 */
using System;

namespace ConfigurationManager
{
    /// <summary>
    /// Every member is internal, so only code in this assembly can read these names. The class
    /// holds no instance state.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// This is a static field rather than a const because the base directory is only known at
        /// run time. It is not readonly, so any code in the assembly can reassign it.
        /// </summary>
        internal static string ApplicationDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Holds only a file name with no directory part.
        /// </summary>
        internal const string SystemConfigurationFileName = "ConfigurationSettings.xml";
        /// <summary>
        /// Root element name. No XPath below contains it, which is why they must be evaluated
        /// relative to this element.
        /// </summary>
        internal const string SystemConfigurationRootNodeName = "Configurations";

        /// <summary>
        /// Names an XML attribute, not an element, so none of the XPaths in this class select it.
        /// </summary>
        internal const string CRCAttributeName = "CRC";

        #region DatalinkConnection

        /// <summary>
        /// Section element name. Each XPath in this region begins with this exact text, so renaming
        /// it means editing every XPath literal that follows, because none of them is built from
        /// this constant.
        /// </summary>
        internal const string DatalinkConnectionSettingsNodeName = "DatalinkConnectionSettings";

        internal const string DatalinkConnectionDatalinkNodeName = "DatalinkConnection";
        /// <summary>
        /// The section is "DatalinkConnectionSettings" and the leaf is "DatalinkConnection", giving
        /// "DatalinkConnectionSettings/DatalinkConnection". The leaf name is a prefix of the
        /// section name, but both are separate elements.
        /// </summary>
        internal const string DatalinkConnectionDatalinkXPath = "DatalinkConnectionSettings/DatalinkConnection";

        internal const string DatalinkConnectionDatalinkAdapterNodeName = "DatalinkAdapter";
        internal const string DatalinkConnectionDatalinkAdapterXPath = "DatalinkConnectionSettings/DatalinkAdapter";

        internal const string DatalinkConnectionDeviceSelectionNodeName = "DeviceSelection";
        internal const string DatalinkConnectionDeviceSelectionXPath = "DatalinkConnectionSettings/DeviceSelection";

        internal const string DatalinkConnectionDatalinkProtocolNodeName = "DatalinkProtocol";
        internal const string DatalinkConnectionDatalinkProtocolXPath = "DatalinkConnectionSettings/DatalinkProtocol";

        #endregion DatalinkConnection

        #region TransferOptions

        internal const string TransferOptionsSettingsNodeName = "TransferOptionsSettings";

        internal const string TransferOptionsEditDataPlateNodeName = "EditDataPlate";
        internal const string TransferOptionsEditDataPlateXPath = "TransferOptionsSettings/EditDataPlate";

        #endregion TransferOptions

        #region AutoDownload

        /// <summary>
        /// Section element for the auto download flags. Every leaf XPath in this region starts with
        /// "AutoDownloadSettings/".
        /// </summary>
        internal const string AutoDownloadSettingsNodeName = "AutoDownloadSettings";

        internal const string AutoDownloadIsEnabledNodeName = "IsEnabled";
        internal const string AutoDownloadIsEnabledXPath = "AutoDownloadSettings/IsEnabled";

        internal const string AutoDownloadIsReadFaultsEnabledNodeName = "IsReadFaultsEnabled";
        internal const string AutoDownloadIsReadFaultsEnabledXPath = "AutoDownloadSettings/IsReadFaultsEnabled";

        internal const string AutoDownloadIsPrintFaultsEnabledNodeName = "IsPrintFaultsEnabled";
        internal const string AutoDownloadIsPrintFaultsEnabledXPath = "AutoDownloadSettings/IsPrintFaultsEnabled";

        internal const string AutoDownloadIsResetFaultsEnabledNodeName = "IsResetFaultsEnabled";
        internal const string AutoDownloadIsResetFaultsEnabledXPath = "AutoDownloadSettings/IsResetFaultsEnabled";

        internal const string AutoDownloadIsReadFeatureSettingsEnabledNodeName = "IsReadFeatureSettingsEnabled";
        internal const string AutoDownloadIsReadFeatureSettingsEnabledXPath = "AutoDownloadSettings/IsReadFeatureSettingsEnabled";

        internal const string AutoDownloadIsPrintFeatureSettingsEnabledNodeName = "IsPrintFeatureSettingsEnabled";
        internal const string AutoDownloadIsPrintFeatureSettingsEnabledXPath = "AutoDownloadSettings/IsPrintFeatureSettingsEnabled";

        internal const string AutoDownloadIsReadSuddenDecelEnabledNodeName = "IsReadSuddenDecelEnabled";
        internal const string AutoDownloadIsReadSuddenDecelEnabledXPath = "AutoDownloadSettings/IsReadSuddenDecelEnabled";

        internal const string AutoDownloadIsPrintSuddenDecelEnabledNodeName = "IsPrintSuddenDecelEnabled";
        internal const string AutoDownloadIsPrintSuddenDecelEnabledXPath = "AutoDownloadSettings/IsPrintSuddenDecelEnabled";

        internal const string AutoDownloadIsReadTripInfoEnabledNodeName = "IsReadTripInfoEnabled";
        internal const string AutoDownloadIsReadTripInfoEnabledXPath = "AutoDownloadSettings/IsReadTripInfoEnabled";

        internal const string AutoDownloadIsPrintTripInfoEnabledNodeName = "IsPrintTripInfoEnabled";
        internal const string AutoDownloadIsPrintTripInfoEnabledXPath = "AutoDownloadSettings/IsPrintTripInfoEnabled";

        internal const string AutoDownloadIsPrintOnePageTripInfoEnabledNodeName = "IsPrintOnePageTripInfoEnabled";
        internal const string AutoDownloadIsPrintOnePageTripInfoEnabledXPath = "AutoDownloadSettings/IsPrintOnePageTripInfoEnabled";

        internal const string AutoDownloadIsResetTripInfoEnabledNodeName = "IsResetTripInfoEnabled";
        internal const string AutoDownloadIsResetTripInfoEnabledXPath = "AutoDownloadSettings/IsResetTripInfoEnabled";

        internal const string AutoDownloadIsUsingLightBoxEnabledNodeName = "IsUsingLightBoxEnabled";
        internal const string AutoDownloadIsUsingLightBoxEnabledXPath = "AutoDownloadSettings/IsUsingLightBoxEnabled";
        
        /// <summary>
        /// Port is the only leaf in this section without an "Is...Enabled" name. Its XPath still
        /// follows the rule: "AutoDownloadSettings" plus "/Port".
        /// </summary>
        internal const string AutoDownloadPortNodeName = "Port";
        internal const string AutoDownloadPortXPath = "AutoDownloadSettings/Port";

        /// <summary>
        /// These four lines are not in name-then-XPath order. Pair each name with its XPath by the
        /// shared suffix, not by position.
        /// </summary>
        internal const string AutoDownloadIsReadDutyCycleInfoEnabledNodeName = "IsReadDutyCycleInfoEnabled";
        internal const string AutoDownloadIsPrintDutyCycleInfoEnabledNodeName = "IsPrintDutyCycleInfoEnabled";
        internal const string AutoDownloadIsReadDutyCycleInfoEnabledXPath = "AutoDownloadSettings/IsReadDutyCycleInfoEnabled";
        internal const string AutoDownloadIsPrintDutyCycleInfoEnabledXPath = "AutoDownloadSettings/IsPrintDutyCycleInfoEnabled";
        /// <summary>
        /// The Map1 and Map2 constants name two separate elements. Their names differ only in the
        /// digit, so mixing up the two pairs reads or writes the wrong flag.
        /// </summary>
        internal const string AutoDownloadIsResetDutyCycleShortTermMap1InfoEnabledNodeName = "IsResetDutyCycleShortTermMap1InfoEnabled"; 
        internal const string AutoDownloadIsResetDutyCycleShortTermMap1InfoEnabledXPath = "AutoDownloadSettings/IsResetDutyCycleShortTermMap1InfoEnabled";
        internal const string AutoDownloadIsResetDutyCycleShortTermMap2InfoEnabledNodeName = "IsResetDutyCycleShortTermMap2InfoEnabled";
        internal const string AutoDownloadIsResetDutyCycleShortTermMap2InfoEnabledXPath = "AutoDownloadSettings/IsResetDutyCycleShortTermMap2InfoEnabled";
        #endregion AutoDownload

        #region AutoExport
        internal const string AutoExportSettingsNodeName = "AutoExportSettings";

        /// <summary>
        /// In this region the leaf element names repeat the "AutoExport" prefix and end in
        /// "IsEnable", not "IsEnabled" as in the AutoDownload region. XML names match exactly, by
        /// spelling and case, so these literals must stay as written.
        /// </summary>
        internal const string AutoExportTripResetDataIsEnableNodeName = "AutoExportTripResetDataIsEnable";
        internal const string AutoExportTripResetDataIsEnableXPath = "AutoExportSettings/AutoExportTripResetDataIsEnable";

        internal const string AutoExportExportFileFormatNodeName = "ExportFileFormat";
        internal const string AutoExportExportFileFormatXPath = "AutoExportSettings/ExportFileFormat";

        internal const string AutoExportTripResetPathNodeName = "TripResetPath";
        internal const string AutoExportTripResetPathXPath = "AutoExportSettings/TripResetPath";

        internal const string AutoExportDutyResetDataIsEnableNodeName = "AutoExportDutyResetDataIsEnable";
        internal const string AutoExportDutyResetDataIsEnableXPath = "AutoExportSettings/AutoExportDutyResetDataIsEnable";

        /// <summary>
        /// The XPath leaf "ExportDutyFileFormat" is different from "ExportFileFormat" above. Each
        /// of the two export kinds has its own format element.
        /// </summary>
        internal const string AutoExportDutyFileFormatNodeName = "ExportDutyFileFormat";
        internal const string AutoExportDutyFileFormatXPath = "AutoExportSettings/ExportDutyFileFormat";

        internal const string AutoExportDutyResetPathNodeName = "DutyResetPath";
        internal const string AutoExportDutyResetPathXPath = "AutoExportSettings/DutyResetPath";

        #endregion AutoExport

        #region Miscellaneous

        internal const string MiscellaneousSettingsNodeName = "MiscellaneousSettings";

        internal const string MiscellaneousUnitOfMeasurementNodeName = "UnitOfMeasurement";
        internal const string MiscellaneousUnitOfMeasurementXPath = "MiscellaneousSettings/UnitOfMeasurement";

        internal const string MiscellaneousEngineManufacturerNodeName = "EngineManufacturer";
        internal const string MiscellaneousEngineManufacturerXPath = "MiscellaneousSettings/EngineManufacturer";

        internal const string MiscellaneousDemonstrationModeEnableNodeName = "DemonstrationModeEnable";
        internal const string MiscellaneousDemonstrationModeEnableXPath = "MiscellaneousSettings/DemonstrationModeEnable";

        internal const string MiscellaneousMarketingSettingsNodeName = "MarketingSettings";
        /// <summary>
        /// MarketingSettings is a child element inside MiscellaneousSettings, not a section of its
        /// own beside it.
        /// </summary>
        internal const string MiscellaneousMarketingSettingsXPath = "MiscellaneousSettings/MarketingSettings";

        #endregion Miscellaneous

        #region Language

        internal const string LangSettingsNodeName = "LanguageSettings";

        internal const string LangCurrentLanguageNodeName = "CurrentLanguage";
        internal const string LangCurrentLanguageXPath = "LanguageSettings/CurrentLanguage";

        /// <summary>
        /// This is a setting value, not an element name, and it has no XPath partner.
        /// </summary>
        internal const string LangDefaultCurrentLanguage = "EN";

        #endregion Language

        #region DemoSettings

        /// <summary>
        /// Section element whose three leaves are reached as "DemoSettings/Setting1" through
        /// "DemoSettings/Setting3".
        /// </summary>
        internal const string DemoSettingsNodeName = "DemoSettings";

        internal const string DemoSetting1NodeName = "Setting1";
        internal const string DemoSetting1XPath = "DemoSettings/Setting1";

        internal const string DemoSetting2NodeName = "Setting2";
        internal const string DemoSetting2XPath = "DemoSettings/Setting2";

        internal const string DemoSetting3NodeName = "Setting3";
        internal const string DemoSetting3XPath = "DemoSettings/Setting3";

        #endregion Demo

        #region OtherSettings

        internal const string OtherSettingsNodeName = "OtherSettings";

        internal const string OtherSettingsIsManualConnectionEnableNodeName = "IsManualConnectionEnable";
        /// <summary>
        /// Like every XPath here, this one must stay equal to OtherSettingsNodeName plus "/" plus
        /// the matching leaf name. Nothing checks that, so each pair has to be edited together.
        /// </summary>
        internal const string OtherSettingsIsManualConnectionEnableXPath = "OtherSettings/IsManualConnectionEnable";

        internal const string OtherSettingsIsSimulatorModeEnableNodeName = "IsSimulatorModeEnable";
        internal const string OtherSettingsIsSimulatorModeEnableXPath = "OtherSettings/IsSimulatorModeEnable";

        internal const string OtherSettingsTripParameterFilterNodeName = "TripParameterFilter";
        internal const string OtherSettingsTripParameterFilterXPath = "OtherSettings/TripParameterFilter";

        internal const string OtherSettingsDeviceInfoFilterNodeName = "DeviceInfoFilter";
        internal const string OtherSettingsDeviceInfoFilterXPath = "OtherSettings/DeviceInfoFilter";

        internal const string OtherSettingsApplicationVersionNodeName = "ApplicationVersion";
        internal const string OtherSettingsApplicationVersionXPath = "OtherSettings/ApplicationVersion";

        internal const string OtherSettingsIsUpdateRequiredNodeName = "IsUpdateRequired";
        internal const string OtherSettingsIsUpdateRequiredXPath = "OtherSettings/IsUpdateRequired";

        internal const string OtherSettingsIsPCIdentifierUpdatedNodeName = "IsPCIdentifierUpdated";
        internal const string OtherSettingsIsPCIdentifierUpdatedXPath = "OtherSettings/IsPCIdentifierUpdated";

        internal const string OtherSettingsDebugLevelNodeName = "DebugLevel";
        /// <summary>
        /// Last leaf of the OtherSettings section, selected as "OtherSettings/DebugLevel".
        /// </summary>
        internal const string OtherSettingsDebugLevelXPath = "OtherSettings/DebugLevel";

        #endregion OtherSettings
    }
}
