/*
 * View model that exposes every configuration setting as a bindable property over a
 * ConfigurationSettingsModel loaded from one file in the given folder. Each setting lives in a
 * group (language, datalink connection, transfer options, auto download, auto export,
 * miscellaneous, other) that has a saved copy and a current copy. Property setters only change the
 * current copy and raise a change notification; nothing reaches disk until ApplyChanges asks every
 * group to apply and saves once if any did. RevertChanges asks each group to revert and then
 * re-assigns that group's properties so bound views refresh. The constructor must run first, since
 * every property reads through the model.
 */
#region Namespace Declaration

using System.IO;

// General Software Namespaces
using ConfigurationManager.Models;
using ConfigurationManager.Settings;

#endregion // Namespace Declaration

namespace ConfigurationManager.ViewModels
{
    public class ConfigurationSettingsViewModel :
        BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Built once in the constructor from the folder and the configuration file name; every
        /// restore and save in this class uses this same path.
        /// </summary>
        private string                              m_ConfigFilePath = null;
        /// <summary>
        /// Holds both the saved and the current copy of each settings group; every property here
        /// dereferences it, so it must be assigned before any property is touched, which the
        /// constructor does first.
        /// </summary>
        private ConfigurationSettingsModel          m_ConfigurationSettings = null;

        #endregion // Fields
        #region Properties

        /// <summary>
        /// Hands out the model itself; changes made through it bypass the setters below and so
        /// raise no notification from this view model.
        /// </summary>
        public ConfigurationSettingsModel           ConfigurationSettings { get { return m_ConfigurationSettings; } }

        // Language settings
        public string                               SelectedLanguageCode
        {
            // Reads and writes go to the current language settings, never the saved ones; the
            // setter has no equality check, so every assignment, including the constructor's and
            // RevertChanges', raises a notification.
            get => CurrentLangSettings.SelectedLanguageCode;
            set 
            { 
                CurrentLangSettings.SelectedLanguageCode = value;
                // The string passed to OnPropertyChanged must match the property name exactly,
                // otherwise bindings on this property won't see the change.
                base.OnPropertyChanged("SelectedLanguageCode"); 
            }
        }
        /// <summary>
        /// The language values as last loaded or applied; the constructor copies them into the
        /// current copy to start editing from them.
        /// </summary>
        public LangSettings                         SavedLangSettings
        {
            get => m_ConfigurationSettings.LangSettings.SavedSettings;
        }
        /// <summary>
        /// The working copy the setters edit; ApplyChanges and RevertChanges reconcile it with the
        /// saved copy through the model.
        /// </summary>
        public LangSettings                         CurrentLangSettings
        {
            get => m_ConfigurationSettings.LangSettings.CurrentSettings;
        }

        // Datalink Connection Settings
        public string                               SelectedDatalinkConnection
        {
            // The view-model property is spelled SelectedDatalinkConnection while the settings
            // field is SelectedDataLinkConnection; the notification uses the view-model spelling,
            // as bindings require.
            get => CurrentDatalinkConnectionSettings.SelectedDataLinkConnection;
            set
            {
                CurrentDatalinkConnectionSettings.SelectedDataLinkConnection = value;
                base.OnPropertyChanged("SelectedDatalinkConnection");
            }
        }
        /// <summary>
        /// Like the other datalink properties, this writes only the current datalink copy, which
        /// AreChangesPending then reports as pending until applied or reverted.
        /// </summary>
        public string                               SelectedDataLinkAdapter
        {
            get => CurrentDatalinkConnectionSettings.SelectedDataLinkAdapter;
            set
            {
                CurrentDatalinkConnectionSettings.SelectedDataLinkAdapter = value;
                base.OnPropertyChanged("SelectedDataLinkAdapter");
            }
        }
        /// <summary>
        /// The value is stored as given; no check against any list of devices is made here.
        /// </summary>
        public string                               SelectedDeviceSelection
        {
            get => CurrentDatalinkConnectionSettings.SelectedDeviceSelection;
            set
            {
                CurrentDatalinkConnectionSettings.SelectedDeviceSelection = value;
                base.OnPropertyChanged("SelectedDeviceSelection");
            }
        }
        /// <summary>
        /// Stored as given into the current datalink copy; the constructor and RevertChanges both
        /// re-seed it along with the other three datalink properties.
        /// </summary>
        public string                               SelectedDataLinkProtocol
        {
            get => CurrentDatalinkConnectionSettings.SelectedDataLinkProtocol;
            set
            {
                CurrentDatalinkConnectionSettings.SelectedDataLinkProtocol = value;
                base.OnPropertyChanged("SelectedDataLinkProtocol");
            }
        }
        /// <summary>
        /// Baseline for the four datalink properties; read only in the constructor.
        /// </summary>
        public DatalinkConnectionSettings           SavedDatalinkConnectionSettings
        {
            get => m_ConfigurationSettings.DatalinkConnectionSettings.SavedSettings;
        }
        /// <summary>
        /// Datalink working copy shared by the four datalink setters above.
        /// </summary>
        public DatalinkConnectionSettings           CurrentDatalinkConnectionSettings
        {
            get => m_ConfigurationSettings.DatalinkConnectionSettings.CurrentSettings;
        }

        // Transfer Options Settings
        public string                               SelectedEditDataPlate
        {
            // The only transfer-options property; it is seeded and reverted on its own.
            get => CurrentTransferOptionsSettings.SelectedEditDataPlate;
            set
            {
                CurrentTransferOptionsSettings.SelectedEditDataPlate = value;
                base.OnPropertyChanged("SelectedEditDataPlate");
            }
        }
        public TransferOptionsSettings              SavedTransferOptionsSettings
        {
            get => m_ConfigurationSettings.TransferOptionsSettings.SavedSettings;
        }
        public TransferOptionsSettings              CurrentTransferOptionsSettings
        {
            get => m_ConfigurationSettings.TransferOptionsSettings.CurrentSettings;
        }
        /// <summary>
        /// This and the following properties up to SelectedPort, eighteen in all, write the current
        /// auto-download copy; a new one must also be added to the constructor's seeding list and
        /// to RevertChanges' auto-download block, or it won't be initialised from saved values or
        /// refreshed after a revert.
        /// </summary>
        public bool                                 IsAutoDownloadEnabled
        {
            get => CurrentAutoDownloadSettings.IsAutoDownloadEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsAutoDownloadEnabled = value;
                base.OnPropertyChanged("IsAutoDownloadEnabled");
            }
        }
        public bool                                 IsReadFaultsEnabled
        {
            get => CurrentAutoDownloadSettings.IsReadFaultsEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsReadFaultsEnabled = value;
                base.OnPropertyChanged("IsReadFaultsEnabled");
            }
        }
        public bool                                 IsPrintFaultsEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintFaultsEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintFaultsEnabled = value;
                base.OnPropertyChanged("IsPrintFaultsEnabled");
            }
        }
        public bool                                 IsResetFaultsEnabled
        {
            get => CurrentAutoDownloadSettings.IsResetFaultsEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsResetFaultsEnabled = value;
                base.OnPropertyChanged("IsResetFaultsEnabled");
            }
        }
        public bool                                 IsReadFeatureSettingsEnabled
        {
            get => CurrentAutoDownloadSettings.IsReadFeatureSettingsEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsReadFeatureSettingsEnabled = value;
                base.OnPropertyChanged("IsReadFeatureSettingsEnabled");
            }
        }
        public bool                                 IsPrintFeatureSettingsEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintFeatureSettingsEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintFeatureSettingsEnabled = value;
                base.OnPropertyChanged("IsPrintFeatureSettingsEnabled");
            }
        }
        public bool                                 IsReadSuddenDecelEnabled
        {
            get => CurrentAutoDownloadSettings.IsReadSuddenDecelEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsReadSuddenDecelEnabled = value;
                base.OnPropertyChanged("IsReadSuddenDecelEnabled");
            }
        }
        public bool                                 IsPrintSuddenDecelEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintSuddenDecelEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintSuddenDecelEnabled = value;
                base.OnPropertyChanged("IsPrintSuddenDecelEnabled");
            }
        }
        public bool                                 IsReadTripInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsReadTripInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsReadTripInfoEnabled = value;
                base.OnPropertyChanged("IsReadTripInfoEnabled");
            }
        }
        public bool                                 IsPrintTripInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintTripInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintTripInfoEnabled = value;
                base.OnPropertyChanged("IsPrintTripInfoEnabled");
            }
        }
        public bool                                 IsPrintOnePageTripInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintOnePageTripInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintOnePageTripInfoEnabled = value;
                base.OnPropertyChanged("IsPrintOnePageTripInfoEnabled");
            }
        }
        public bool                                 IsResetTripInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsResetTripInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsResetTripInfoEnabled = value;
                base.OnPropertyChanged("IsResetTripInfoEnabled");
            }
        }
        public bool                                 IsReadDutyCycleInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsReadDutyCycleInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsReadDutyCycleInfoEnabled = value;
                base.OnPropertyChanged("IsReadDutyCycleInfoEnabled");
            }
        }
        public bool                                 IsPrintDutyCycleInfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsPrintDutyCycleInfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsPrintDutyCycleInfoEnabled = value;
                base.OnPropertyChanged("IsPrintDutyCycleInfoEnabled");
            }
        }
        /// <summary>
        /// The two short-term map reset flags are separate settings, each with its own property and
        /// notification.
        /// </summary>
        public bool                                 IsResetDutyCycleShortTermMap1InfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap1InfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap1InfoEnabled = value;
                base.OnPropertyChanged("IsResetDutyCycleShortTermMap1InfoEnabled");
            }
        }
        public bool                                 IsResetDutyCycleShortTermMap2InfoEnabled
        {
            get => CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap2InfoEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap2InfoEnabled = value;
                base.OnPropertyChanged("IsResetDutyCycleShortTermMap2InfoEnabled");
            }
        }
        public bool                                 IsUsingLightBoxEnabled
        {
            get => CurrentAutoDownloadSettings.IsUsingLightBoxEnabled;
            set
            {
                CurrentAutoDownloadSettings.IsUsingLightBoxEnabled = value;
                base.OnPropertyChanged("IsUsingLightBoxEnabled");
            }
        }
        /// <summary>
        /// The port is a plain string in the auto-download group; no parsing or validation happens
        /// here.
        /// </summary>
        public string                               SelectedPort
        {
            get => CurrentAutoDownloadSettings.SelectedPort;
            set
            {
                CurrentAutoDownloadSettings.SelectedPort = value;
                base.OnPropertyChanged("SelectedPort");
            }
        }

        /// <summary>
        /// Baseline auto-download values, copied into the current copy one property at a time in
        /// the constructor.
        /// </summary>
        public AutoDownloadSettings                 SavedAutoDownloadSettings
        {
            get => m_ConfigurationSettings.AutoDownloadSettings.SavedSettings;
        }
        /// <summary>
        /// Working auto-download copy shared by the eighteen auto-download setters.
        /// </summary>
        public AutoDownloadSettings                 CurrentAutoDownloadSettings
        {
            get => m_ConfigurationSettings.AutoDownloadSettings.CurrentSettings;
        }

        // Auto Export Settings
        public bool                                 IsAutoExportTripResetDataEnable
        {
            // Trip-reset export flag; it and the duty-reset properties further down all write the
            // same current auto-export copy.
            get => CurrentAutoExportSettings.IsAutoExportTripResetDataEnable;
            set
            {
                CurrentAutoExportSettings.IsAutoExportTripResetDataEnable = value;
                base.OnPropertyChanged("IsAutoExportTripResetDataEnable");
            }
        }
        public string                               SelectedExportFileFormat
        {
            get => CurrentAutoExportSettings.SelectedExportFileFormat;
            set
            {
                CurrentAutoExportSettings.SelectedExportFileFormat = value;
                base.OnPropertyChanged("SelectedExportFileFormat");
            }
        }
        /// <summary>
        /// Path is stored as given; whether the folder exists is not checked here.
        /// </summary>
        public string                               SelectedTripResetPath
        {
            get => CurrentAutoExportSettings.SelectedTripResetPath;
            set
            {
                CurrentAutoExportSettings.SelectedTripResetPath = value;
                base.OnPropertyChanged("SelectedTripResetPath");
            }
        }
        /// <summary>
        /// Baseline auto-export values, including the duty-reset ones declared after this getter.
        /// </summary>
        public AutoExportSettings                   SavedAutoExportSettings
        {
            get => m_ConfigurationSettings.AutoExportSettings.SavedSettings;
        }
        /// <summary>
        /// Working auto-export copy shared by all six auto-export setters, before and after this
        /// getter.
        /// </summary>
        public AutoExportSettings                   CurrentAutoExportSettings
        {
            get => m_ConfigurationSettings.AutoExportSettings.CurrentSettings;
        }

        /// <summary>
        /// Declared after the auto-export getters but part of the same group, so
        /// RevertAutoExportSettings and ApplyAutoExportSettings cover it too.
        /// </summary>
        public bool                                 IsAutoExportDutyResetDataEnable
        {
            get => CurrentAutoExportSettings.IsAutoExportDutyResetDataEnable;
            set
            {
                CurrentAutoExportSettings.IsAutoExportDutyResetDataEnable = value;
                base.OnPropertyChanged("IsAutoExportDutyResetDataEnable");
            }
        }
        public string                               SelectedExportDutyFileFormat
        {
            get => CurrentAutoExportSettings.SelectedExportDutyFileFormat;
            set
            {
                CurrentAutoExportSettings.SelectedExportDutyFileFormat = value;
                base.OnPropertyChanged("SelectedExportDutyFileFormat");
            }
        }
        public string                               SelectedDutyResetPath
        {
            get => CurrentAutoExportSettings.SelectedDutyResetPath;
            set
            {
                CurrentAutoExportSettings.SelectedDutyResetPath = value;
                base.OnPropertyChanged("SelectedDutyResetPath");
            }
        }

        // Miscellaneous Settings
        public string                               SelectedUnitOfMeasurement
        {
            // Miscellaneous group; its three properties are seeded and reverted together.
            get => CurrentMiscellaneousSettings.SelectedUnitOfMeasurement;
            set
            {
                CurrentMiscellaneousSettings.SelectedUnitOfMeasurement = value;
                base.OnPropertyChanged("SelectedUnitOfMeasurement");
            }
        }
        public string                               SelectedMarketingSettings
        {
            get => CurrentMiscellaneousSettings.SelectedMarketingSettings;
            set
            {
                CurrentMiscellaneousSettings.SelectedMarketingSettings = value;
                base.OnPropertyChanged("SelectedMarketingSettings");
            }
        }

        public string                               SelectedEngineManufacturer
        {
            get => CurrentMiscellaneousSettings.SelectedEngineManufacturer;
            set
            {
                CurrentMiscellaneousSettings.SelectedEngineManufacturer = value;
                base.OnPropertyChanged("SelectedEngineManufacturer");
            }
        }
        /// <summary>
        /// Baseline miscellaneous values, read only in the constructor.
        /// </summary>
        public MiscellaneousSettings                SavedMiscellaneousSettings
        {
            get => m_ConfigurationSettings.MiscellaneousSettings.SavedSettings;
        }
        /// <summary>
        /// Working miscellaneous copy edited by the three setters above.
        /// </summary>
        public MiscellaneousSettings                CurrentMiscellaneousSettings
        {
            get => m_ConfigurationSettings.MiscellaneousSettings.CurrentSettings;
        }

        // Other Settings
        public bool                                 IsManualConnectionEnable
        {
            // Other-settings group; its seven properties are seeded and reverted together.
            get => CurrentOtherSettings.IsManualConnectionEnable;
            set
            {
                CurrentOtherSettings.IsManualConnectionEnable = value;
                base.OnPropertyChanged("IsManualConnectionEnable");
            }
        }
        public bool                                 IsSimulatorModeEnable
        {
            get => CurrentOtherSettings.IsSimulatorModeEnable;
            set
            {
                CurrentOtherSettings.IsSimulatorModeEnable = value;
                base.OnPropertyChanged("IsSimulatorModeEnable");
            }
        }
        public string                               TripParameterFilter
        {
            get => CurrentOtherSettings.TripParameterFilter;
            set
            {
                CurrentOtherSettings.TripParameterFilter = value;
                base.OnPropertyChanged("TripParameterFilter");
            }
        }
        public string                               DeviceInfoFilter
        {
            get => CurrentOtherSettings.DeviceInfoFilter;
            set
            {
                CurrentOtherSettings.DeviceInfoFilter = value;
                base.OnPropertyChanged("DeviceInfoFilter");
            }
        }
        /// <summary>
        /// Held like any other setting in the other-settings group, so it is seeded from the saved
        /// copy and written to the file when applied.
        /// </summary>
        public string                               ApplicationVersion
        {
            get => CurrentOtherSettings.ApplicationVersion;
            set
            {
                CurrentOtherSettings.ApplicationVersion = value;
                base.OnPropertyChanged("ApplicationVersion");
            }
        }
        public bool                                 IsPCIdentifierUpdated
        {
            get => CurrentOtherSettings.IsPCIdentifierUpdated;
            set
            {
                CurrentOtherSettings.IsPCIdentifierUpdated = value;
                base.OnPropertyChanged("IsPCIdentifierUpdated");
            }
        }
        /// <summary>
        /// DebugLevel is a bool here and is passed through unchanged.
        /// </summary>
        public bool                                 DebugLevel
        {
            get => CurrentOtherSettings.DebugLevel;
            set
            {
                CurrentOtherSettings.DebugLevel = value;
                base.OnPropertyChanged("DebugLevel");
            }
        }
        /// <summary>
        /// Baseline other-settings values, read only in the constructor.
        /// </summary>
        public OtherSettings                        SavedOtherSettings
        {
            get => m_ConfigurationSettings.OtherSettings.SavedSettings;
        }
        /// <summary>
        /// Working other-settings copy edited by the seven setters above.
        /// </summary>
        public OtherSettings                        CurrentOtherSettings
        {
            get => m_ConfigurationSettings.OtherSettings.CurrentSettings;
        }

        #endregion // Properties
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configurationPath">The folder that holds the configuration settings file</param>
        public ConfigurationSettingsViewModel(string configurationPath) : base()
        {
            // The model is created before anything else because every property and both file calls
            // below go through it.
            m_ConfigurationSettings = new ConfigurationSettingsModel();
            // Path.Combine throws ArgumentNullException when configurationPath is null, so
            // construction fails before any file access.
            m_ConfigFilePath = Path.Combine(configurationPath, Constants.SystemConfigurationFileName);

            // Only a false result from the first restore enters the recovery block; on success the
            // loaded state is used as is.
            if (!m_ConfigurationSettings.RestoreStateFromFile(m_ConfigFilePath))
            {
                // If there is no configuration settings, generate default XML and load to write out other default settings
                m_ConfigurationSettings.SaveStateToFile(m_ConfigFilePath);
                // This second restore reads back the file just written; its result is not checked.
                m_ConfigurationSettings.RestoreStateFromFile(m_ConfigFilePath);
                // Writes the state again as it stands after that reload, so the file holds
                // whatever values the restore filled in.
                m_ConfigurationSettings.SaveStateToFile(m_ConfigFilePath);
            }

            // Seeding copies each saved value into the current copy through its setter, so the
            // current copy starts equal to the saved one in every property listed here and each
            // assignment raises a notification.
            SelectedLanguageCode = SavedLangSettings.SelectedLanguageCode;

            SelectedDatalinkConnection = SavedDatalinkConnectionSettings.SelectedDataLinkConnection;
            SelectedDataLinkAdapter = SavedDatalinkConnectionSettings.SelectedDataLinkAdapter;
            SelectedDeviceSelection = SavedDatalinkConnectionSettings.SelectedDeviceSelection;
            SelectedDataLinkProtocol = SavedDatalinkConnectionSettings.SelectedDataLinkProtocol;

            // One line per property, grouped in the same order as the properties and as
            // RevertChanges.
            SelectedEditDataPlate = SavedTransferOptionsSettings.SelectedEditDataPlate;

            IsAutoDownloadEnabled = SavedAutoDownloadSettings.IsAutoDownloadEnabled;
            IsReadFaultsEnabled = SavedAutoDownloadSettings.IsReadFaultsEnabled;
            IsPrintFaultsEnabled = SavedAutoDownloadSettings.IsPrintFaultsEnabled;
            IsResetFaultsEnabled = SavedAutoDownloadSettings.IsResetFaultsEnabled;
            IsReadFeatureSettingsEnabled = SavedAutoDownloadSettings.IsReadFeatureSettingsEnabled;
            IsPrintFeatureSettingsEnabled = SavedAutoDownloadSettings.IsPrintFeatureSettingsEnabled;
            IsReadSuddenDecelEnabled = SavedAutoDownloadSettings.IsReadSuddenDecelEnabled;
            IsPrintSuddenDecelEnabled = SavedAutoDownloadSettings.IsPrintSuddenDecelEnabled;
            IsReadTripInfoEnabled = SavedAutoDownloadSettings.IsReadTripInfoEnabled;
            IsPrintTripInfoEnabled = SavedAutoDownloadSettings.IsPrintTripInfoEnabled;
            IsPrintOnePageTripInfoEnabled = SavedAutoDownloadSettings.IsPrintOnePageTripInfoEnabled;
            IsResetTripInfoEnabled = SavedAutoDownloadSettings.IsResetTripInfoEnabled;
            IsReadDutyCycleInfoEnabled = SavedAutoDownloadSettings.IsReadDutyCycleInfoEnabled;
            IsPrintDutyCycleInfoEnabled = SavedAutoDownloadSettings.IsPrintDutyCycleInfoEnabled;
            IsResetDutyCycleShortTermMap1InfoEnabled = SavedAutoDownloadSettings.IsResetDutyCycleShortTermMap1InfoEnabled;
            IsResetDutyCycleShortTermMap2InfoEnabled = SavedAutoDownloadSettings.IsResetDutyCycleShortTermMap2InfoEnabled;
            IsUsingLightBoxEnabled = SavedAutoDownloadSettings.IsUsingLightBoxEnabled;
            SelectedPort = SavedAutoDownloadSettings.SelectedPort;

            // All six auto-export values, trip and duty alike, come from the same saved
            // auto-export copy.
            IsAutoExportTripResetDataEnable = SavedAutoExportSettings.IsAutoExportTripResetDataEnable;
            SelectedExportFileFormat = SavedAutoExportSettings.SelectedExportFileFormat;
            SelectedTripResetPath = SavedAutoExportSettings.SelectedTripResetPath;
            IsAutoExportDutyResetDataEnable = SavedAutoExportSettings.IsAutoExportDutyResetDataEnable;
            SelectedExportDutyFileFormat = SavedAutoExportSettings.SelectedExportDutyFileFormat;
            SelectedDutyResetPath = SavedAutoExportSettings.SelectedDutyResetPath;

            SelectedUnitOfMeasurement = SavedMiscellaneousSettings.SelectedUnitOfMeasurement;
            SelectedMarketingSettings = SavedMiscellaneousSettings.SelectedMarketingSettings;
            SelectedEngineManufacturer = SavedMiscellaneousSettings.SelectedEngineManufacturer;

            IsManualConnectionEnable = SavedOtherSettings.IsManualConnectionEnable;
            IsSimulatorModeEnable = SavedOtherSettings.IsSimulatorModeEnable;
            TripParameterFilter = SavedOtherSettings.TripParameterFilter;
            DeviceInfoFilter = SavedOtherSettings.DeviceInfoFilter;
            ApplicationVersion = SavedOtherSettings.ApplicationVersion;
            IsPCIdentifierUpdated = SavedOtherSettings.IsPCIdentifierUpdated;
            DebugLevel = SavedOtherSettings.DebugLevel;
        }
        #endregion // Constructors
        #region Publics

        /// <summary>
        /// Uses |= rather than ||, so every Apply call runs even after one returns true; with
        /// language false and datalink true, changed becomes true and the five remaining groups are
        /// still applied.
        /// </summary>
        public void                                 ApplyChanges()
        {
            bool changed = false;
            changed |= m_ConfigurationSettings.ApplyLangSettings();
            changed |= m_ConfigurationSettings.ApplyDatalinkConnectionSettings();
            changed |= m_ConfigurationSettings.ApplyTransferOptionsSettings();
            changed |= m_ConfigurationSettings.ApplyAutoDownloadSettings();
            changed |= m_ConfigurationSettings.ApplyAutoExportSettings();
            changed |= m_ConfigurationSettings.ApplyMiscellaneousSettings();
            changed |= m_ConfigurationSettings.ApplyOtherSettings();
            // The file is written at most once per call and only when some group reported a
            // change; if none did, the file is left untouched.
            if (changed)
            {
                m_ConfigurationSettings.SaveStateToFile(m_ConfigFilePath);
            }
        }
        
        /// <summary>
        /// Only groups whose Revert call returns true are refreshed; the assignments write each
        /// current value back into itself, and their real effect is the notification each setter
        /// raises so bound views show the reverted values.
        /// </summary>
        public void                                 RevertChanges()
        {
            if (m_ConfigurationSettings.RevertLangSettings())
            {
                // For example, if the applied language differs from the edited one and the revert
                // succeeds, this raises SelectedLanguageCode with the restored value.
                SelectedLanguageCode = CurrentLangSettings.SelectedLanguageCode;
            }

            if (m_ConfigurationSettings.RevertDatalinkConnectionSettings())
            {
                SelectedDatalinkConnection = CurrentDatalinkConnectionSettings.SelectedDataLinkConnection;
                SelectedDataLinkAdapter = CurrentDatalinkConnectionSettings.SelectedDataLinkAdapter;
                SelectedDeviceSelection = CurrentDatalinkConnectionSettings.SelectedDeviceSelection;
                SelectedDataLinkProtocol = CurrentDatalinkConnectionSettings.SelectedDataLinkProtocol;
            }
            if (m_ConfigurationSettings.RevertTransferOptionsSettings())
            {
                SelectedEditDataPlate = CurrentTransferOptionsSettings.SelectedEditDataPlate;
            }
            // This block must list every auto-download property, or a reverted value will not be
            // announced to the view.
            if (m_ConfigurationSettings.RevertAutoDownloadSettings())
            {
                IsAutoDownloadEnabled = CurrentAutoDownloadSettings.IsAutoDownloadEnabled;
                IsReadFaultsEnabled = CurrentAutoDownloadSettings.IsReadFaultsEnabled;
                IsPrintFaultsEnabled = CurrentAutoDownloadSettings.IsPrintFaultsEnabled;
                IsResetFaultsEnabled = CurrentAutoDownloadSettings.IsResetFaultsEnabled;
                IsReadFeatureSettingsEnabled = CurrentAutoDownloadSettings.IsReadFeatureSettingsEnabled;
                IsPrintFeatureSettingsEnabled = CurrentAutoDownloadSettings.IsPrintFeatureSettingsEnabled;
                IsReadSuddenDecelEnabled = CurrentAutoDownloadSettings.IsReadSuddenDecelEnabled;
                IsPrintSuddenDecelEnabled = CurrentAutoDownloadSettings.IsPrintSuddenDecelEnabled;
                IsReadTripInfoEnabled = CurrentAutoDownloadSettings.IsReadTripInfoEnabled;
                IsPrintTripInfoEnabled = CurrentAutoDownloadSettings.IsPrintTripInfoEnabled;
                IsPrintOnePageTripInfoEnabled = CurrentAutoDownloadSettings.IsPrintOnePageTripInfoEnabled;
                IsResetTripInfoEnabled = CurrentAutoDownloadSettings.IsResetTripInfoEnabled;
                IsReadDutyCycleInfoEnabled = CurrentAutoDownloadSettings.IsReadDutyCycleInfoEnabled;
                IsPrintDutyCycleInfoEnabled = CurrentAutoDownloadSettings.IsPrintDutyCycleInfoEnabled;
                IsResetDutyCycleShortTermMap1InfoEnabled = CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap1InfoEnabled;
                IsResetDutyCycleShortTermMap2InfoEnabled = CurrentAutoDownloadSettings.IsResetDutyCycleShortTermMap2InfoEnabled;
                IsUsingLightBoxEnabled = CurrentAutoDownloadSettings.IsUsingLightBoxEnabled;
                SelectedPort = CurrentAutoDownloadSettings.SelectedPort;
            }
            // Covers both the trip-reset and the duty-reset export properties, since they share
            // one group.
            if (m_ConfigurationSettings.RevertAutoExportSettings())
            {
                IsAutoExportTripResetDataEnable = CurrentAutoExportSettings.IsAutoExportTripResetDataEnable;
                SelectedExportFileFormat = CurrentAutoExportSettings.SelectedExportFileFormat;
                SelectedTripResetPath = CurrentAutoExportSettings.SelectedTripResetPath;
                IsAutoExportDutyResetDataEnable = CurrentAutoExportSettings.IsAutoExportDutyResetDataEnable;
                SelectedExportDutyFileFormat = CurrentAutoExportSettings.SelectedExportDutyFileFormat;
                SelectedDutyResetPath = CurrentAutoExportSettings.SelectedDutyResetPath;
            }
            if (m_ConfigurationSettings.RevertMiscellaneousSettings())
            {
                SelectedUnitOfMeasurement = CurrentMiscellaneousSettings.SelectedUnitOfMeasurement;
                SelectedMarketingSettings = CurrentMiscellaneousSettings.SelectedMarketingSettings;
                SelectedEngineManufacturer = CurrentMiscellaneousSettings.SelectedEngineManufacturer;
            }
            // Other-settings block, last in the same order used by the constructor and
            // ApplyChanges.
            if (m_ConfigurationSettings.RevertOtherSettings())
            {
                IsManualConnectionEnable = CurrentOtherSettings.IsManualConnectionEnable;
                IsSimulatorModeEnable = CurrentOtherSettings.IsSimulatorModeEnable;
                TripParameterFilter = CurrentOtherSettings.TripParameterFilter;
                DeviceInfoFilter = CurrentOtherSettings.DeviceInfoFilter;
                ApplicationVersion = CurrentOtherSettings.ApplicationVersion;
                IsPCIdentifierUpdated = CurrentOtherSettings.IsPCIdentifierUpdated;
                DebugLevel = CurrentOtherSettings.DebugLevel;
            }
        }

        /// <summary>
        /// Asks each group object directly and applies or saves nothing; like ApplyChanges it uses
        /// |=, so all seven groups are queried even after one reports true.
        /// </summary>
        public bool                                 AreChangesPending()
        {
            bool ret = false;
            ret |= m_ConfigurationSettings.LangSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.DatalinkConnectionSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.TransferOptionsSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.AutoDownloadSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.AutoExportSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.MiscellaneousSettings.AreChangesPending();
            ret |= m_ConfigurationSettings.OtherSettings.AreChangesPending();
            // True when at least one group reports pending changes, false only when all seven
            // report none.
            return ret;
        }

        #endregion // Publics
    }
}
