/*
 * Declares the task-panel feature toggles. Each toggle has four parts: a public key string, a
 * private description, a cache created once from the key, and a static bool property that reads
 * that cache. The ExposeFeatureToggle attributes on the class pair each description with its key
 * under one shared category, some with a readiness level. ExportFeatureToggles marks the class for
 * export. Callers read the Is... properties, and other code can name a toggle through its public
 * key constant. Missing-documentation warnings are switched off for the whole file, so these
 * members carry no doc comments.
 */
using NationalInstruments.Core;

#pragma warning disable CS1591
namespace NationalInstruments.FeatureToggles
{
    // Attribute arguments must be compile-time constants, which is why the category, keys and
    // descriptions are all const strings. Each line must name the same key constant as its members
    // below, so a toggle that has members but no line here is not listed with the others. Lines
    // with no CodeReadiness argument leave that level to whatever the attribute uses when the
    // argument is omitted.
    [ExposeFeatureToggle(TaskPanelCategory, ForceDemoModeDescription,                                     ForceDemoMode)]
    [ExposeFeatureToggle(TaskPanelCategory, DAQDevicesEnableTargetPickerInTaskDocumentDescription,        DAQDevicesEnableTargetPickerInTaskDocument,             CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, AllowExportToTestStandWithoutInstallationDescription,         AllowExportToTestStandWithoutInstallation)]
    [ExposeFeatureToggle(TaskPanelCategory, ShowApiGuideDescription,                                      ShowApiGuide,                                           CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, AllowExperimentalDevicesDescription,                         AllowExperimentalDevices,                               CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, OpenHighPrioritySessionsDescription,                         OpenHighPrioritySessions)]
    [ExposeFeatureToggle(TaskPanelCategory, DAQDevicesEnableAnalogInputInstrumentsDescription,           DAQDevicesEnableAnalogInputInstruments,                 CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, DAQDevicesEnableUnsupportedDaqInstrumentPanelDescription,    DAQDevicesEnableUnsupportedDaqInstrumentPanel,          CodeReadiness.DemoOnly)]
    [ExposeFeatureToggle(TaskPanelCategory, DAQDevicesEnableTimeTriggerDescription,                      DAQDevicesEnableTimeTrigger,                            CodeReadiness.DemoOnly)]
    [ExposeFeatureToggle(TaskPanelCategory, DisablePollTimerShutdownSynchronousWaitDescription,          DisablePollTimerShutdownSynchronousWait)]
    [ExposeFeatureToggle(TaskPanelCategory, TreatSimulatedDevicesAsRealDevicesDescription,               TreatSimulatedDevicesAsRealDevices)]
    [ExposeFeatureToggle(TaskPanelCategory, PinCentricTestStandExportDescription,                        PinCentricTestStandExport)]
    [ExposeFeatureToggle(TaskPanelCategory, DisableDriverVersionChecksDescription,                       DisableDriverVersionChecks)]
    [ExposeFeatureToggle(TaskPanelCategory, SystemDiagramSupportDescription,                             SystemDiagramSupport)]
    [ExposeFeatureToggle(TaskPanelCategory, ShowUnsupportedRemoteHardwareDescription,                    ShowUnsupportedRemoteHardware,                          CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, ShowUnsupportedRemoteRFProtocolsDescription,                 ShowUnsupportedRemoteRFProtocols,                       CodeReadiness.Release)]
    [ExposeFeatureToggle(TaskPanelCategory, ShowMeasurementCollectionUIDescription,                      ShowMeasurementCollectionUI,                            CodeReadiness.Incomplete)]
    [ExposeFeatureToggle(TaskPanelCategory, ImprovedEditLayoutGroupingDescription,                       ImprovedEditLayoutGrouping,                             CodeReadiness.Incomplete)]
    [ExposeFeatureToggle(TaskPanelCategory, CustomBitfileSupportDescription,                             CustomBitfileSupport,                                   CodeReadiness.Incomplete)]
    [ExportFeatureToggles]
    public sealed class IFConvertersFeatureToggles : FeatureTogglesProvider<IFConvertersFeatureToggles>
    {
        // The key constants below spell this prefix out in full rather than building on it, so
        // editing this value renames no key.
        private const string FeaturePrefix = "TaskPanels.";
        // Every attribute line on the class passes this same category, so all toggles here are
        // grouped together.
        private const string TaskPanelCategory = "Task Panels";

        // The key is both the value the attribute registers and the value the cache is created
        // from. Editing this text therefore changes the identity under which the toggle is looked
        // up everywhere.
        public const string ForceDemoMode = "TaskPanels.ForceDemoMode";
        // This is private because only the attribute line above the class reads it.
        private const string ForceDemoModeDescription = "Force demo mode";
        // The property is expression-bodied, so each read asks the cache at that moment instead of
        // holding a copy taken when the type initialized.
        public static bool IsForceDemoModeEnabled => _forceDemoModeCache.IsEnabled;
        // Static readonly initializers run in textual order during type initialization. This field
        // is declared after the property that reads it, but it is still set before that property
        // body can run, because the property's first access to the field triggers initialization.
        // CreateFeatureToggleValueCache is not declared in this class, so it comes from the
        // FeatureTogglesProvider base.
        private static readonly FeatureToggleValueCache _forceDemoModeCache = CreateFeatureToggleValueCache(ForceDemoMode);

        // The same four-member pattern repeats for each toggle: key, description, property and
        // cache. Adding a toggle needs all four, plus a matching attribute line above the class.
        public const string DAQDevicesEnableTargetPickerInTaskDocument = "TaskPanels.DAQDevicesEnableTargetPickerInTaskDocument";
        private const string DAQDevicesEnableTargetPickerInTaskDocumentDescription = "Enable target picker in task document for DAQ devices";
        public static bool IsDAQDevicesEnableTargetPickerInTaskDocumentEnabled => _daqDevicesEnableTargetPickerInTaskDocumentCache.IsEnabled;
        private static readonly FeatureToggleValueCache _daqDevicesEnableTargetPickerInTaskDocumentCache = CreateFeatureToggleValueCache(DAQDevicesEnableTargetPickerInTaskDocument);

        // This key's attribute line sets the Release readiness level.
        public const string DAQDevicesEnableAnalogInputInstruments = "TaskPanels.DAQDevicesEnableAnalogInputInstruments";
        private const string DAQDevicesEnableAnalogInputInstrumentsDescription = "Enable the Analog Input instrument";
        // This property drops the Enabled suffix that most of the others use, so callers must use
        // the name exactly as it stands.
        public static bool IsDAQDevicesEnableAnalogInputInstruments => _daqDevicesEnableAnalogInputInstrumentsCache.IsEnabled;
        private static readonly FeatureToggleValueCache _daqDevicesEnableAnalogInputInstrumentsCache = CreateFeatureToggleValueCache(DAQDevicesEnableAnalogInputInstruments);

        // This toggle and the time-trigger toggle after it are the ones registered at the DemoOnly
        // readiness level.
        public const string DAQDevicesEnableUnsupportedDaqInstrumentPanel = "TaskPanels.DAQDevicesEnableUnsupportedDaqInstrumentPanel";
        private const string DAQDevicesEnableUnsupportedDaqInstrumentPanelDescription = "Enable prototype DAQmx instruments (AO/DIO/Counter)";
        // Despite its shorter name, this property reads the cache built from
        // DAQDevicesEnableUnsupportedDaqInstrumentPanel, not some other key.
        public static bool IsUnsupportedDaqPane => _daqDevicesEnableUnsupportedDaqInstrumentPanelCache.IsEnabled;
        private static readonly FeatureToggleValueCache _daqDevicesEnableUnsupportedDaqInstrumentPanelCache = CreateFeatureToggleValueCache(DAQDevicesEnableUnsupportedDaqInstrumentPanel);

        // The description says the feature only applies on devices that support it, so turning the
        // toggle on does not by itself make such a device available.
        public const string DAQDevicesEnableTimeTrigger = "TaskPanels.DAQDevicesEnableTimeTrigger";
        private const string DAQDevicesEnableTimeTriggerDescription = "Enable DAQmx time triggers (on devices that support them)";
        public static bool IsDAQDevicesEnableTimeTriggerEnabled => _daqDevicesEnableTimeTriggerCache.IsEnabled;
        private static readonly FeatureToggleValueCache _daqDevicesEnableTimeTriggerCache = CreateFeatureToggleValueCache(DAQDevicesEnableTimeTrigger);

        // This key is registered without a readiness argument, like ForceDemoMode and several
        // toggles further down.
        public const string AllowExportToTestStandWithoutInstallation = "TaskPanels.AllowExportToTestStandWithoutInstallation";
        private const string AllowExportToTestStandWithoutInstallationDescription = "Allow export to TestStand without TestStand installed";
        public static bool IsAllowExportToTestStandWithoutInstallationEnabled => _allowExportToTestStandWithoutInstallationCache.IsEnabled;
        private static readonly FeatureToggleValueCache _allowExportToTestStandWithoutInstallationCache = CreateFeatureToggleValueCache(AllowExportToTestStandWithoutInstallation);

        public const string ShowApiGuide = "TaskPanels.ShowApiGuide";
        private const string ShowApiGuideDescription = "Show API guide";
        public static bool IsShowApiGuideEnabled => _showApiGuideCache.IsEnabled;
        private static readonly FeatureToggleValueCache _showApiGuideCache = CreateFeatureToggleValueCache(ShowApiGuide);

        public const string AllowExperimentalDevices = "TaskPanels.AllowExperimentalDevices";
        private const string AllowExperimentalDevicesDescription = "Allow experimental devices";
        public static bool IsAllowExperimentalDevicesEnabled => _allowExperimentalDevicesCache.IsEnabled;
        private static readonly FeatureToggleValueCache _allowExperimentalDevicesCache = CreateFeatureToggleValueCache(AllowExperimentalDevices);

        // This key's attribute line also omits the readiness argument.
        public const string OpenHighPrioritySessions = "TaskPanels.OpenHighPrioritySessions";
        private const string OpenHighPrioritySessionsDescription = "Open high priority sessions";
        public static bool IsOpenHighPrioritySessionsEnabled => _openHighPrioritySessionsCache.IsEnabled;
        private static readonly FeatureToggleValueCache _openHighPrioritySessionsCache = CreateFeatureToggleValueCache(OpenHighPrioritySessions);

        // The description states the toggle in negative terms: a true value means the synchronous
        // wait it names is switched off.
        public const string DisablePollTimerShutdownSynchronousWait = "TaskPanels.DisablePollTimerShutdownSynchronousWait";
        private const string DisablePollTimerShutdownSynchronousWaitDescription = "Disable AsynchronousPollTimer synchronously waiting on the last work item during shutdown.  See AzDO work item 1080054 for more details";
        public static bool IsDisablePollTimerShutdownSynchronousWaitEnabled => _disablePollTimerShutdownSynchronousWaitCache.IsEnabled;
        private static readonly FeatureToggleValueCache _disablePollTimerShutdownSynchronousWaitCache = CreateFeatureToggleValueCache(DisablePollTimerShutdownSynchronousWait);

        // The attribute line for this key also gives no readiness level.
        public const string TreatSimulatedDevicesAsRealDevices = "TaskPanels.TreatSimulatedDevicesAsRealDevices";
        private const string TreatSimulatedDevicesAsRealDevicesDescription = "Treat simulated devices as real devices";
        public static bool IsTreatSimulatedDevicesAsRealDevicesEnabled => _treatSimulatedDevicesAsRealDevicesCache.IsEnabled;
        private static readonly FeatureToggleValueCache _treatSimulatedDevicesAsRealDevicesCache = CreateFeatureToggleValueCache(TreatSimulatedDevicesAsRealDevices);

        // From this toggle down, the cache fields drop the Cache suffix used above. Only the field
        // names differ; each one is still built from its own key and read by its own property.
        public const string PinCentricTestStandExport = "TaskPanels.PinCentricTestStandExport";
        private const string PinCentricTestStandExportDescription = "Enable pin-centric export to TestStand file format";
        // This property reads the suffix-less field declared on the next line, whose initializer
        // runs before this body is first evaluated.
        public static bool IsPinCentricTestStandExportEnabled => _pinCentricTestStandExport.IsEnabled;
        private static readonly FeatureToggleValueCache _pinCentricTestStandExport = CreateFeatureToggleValueCache(PinCentricTestStandExport);

        // Like the three keys before it, this one is registered with no readiness argument.
        public const string DisableDriverVersionChecks = "TaskPanels.DisableDriverVersionChecks";
        private const string DisableDriverVersionChecksDescription = "Disable driver version checking";
        public static bool IsDisableDriverVersionChecksEnabled => _disableDriverVersionChecks.IsEnabled;
        private static readonly FeatureToggleValueCache _disableDriverVersionChecks = CreateFeatureToggleValueCache(DisableDriverVersionChecks);

        // This attribute line has no readiness argument either.
        public const string SystemDiagramSupport = "TaskPanels.SystemDiagramSupport";
        private const string SystemDiagramSupportDescription = "Enable live view system diagram in InstrumentStudio";
        public static bool IsSystemDiagramSupportEnabled => _systemDiagramSupport.IsEnabled;
        private static readonly FeatureToggleValueCache _systemDiagramSupport = CreateFeatureToggleValueCache(SystemDiagramSupport);

        // This key and the next one are registered at the Release readiness level.
        public const string ShowUnsupportedRemoteHardware = "TaskPanels.ShowUnsupportedRemoteHardware";
        private const string ShowUnsupportedRemoteHardwareDescription = "Show unsupported remote hardware in the Edit Layout window";
        public static bool IsShowUnsupportedRemoteHardwareEnabled => _showUnsupportedRemoteHardware.IsEnabled;
        private static readonly FeatureToggleValueCache _showUnsupportedRemoteHardware = CreateFeatureToggleValueCache(ShowUnsupportedRemoteHardware);

        // The Personalities menu named in the description is where this toggle's effect is
        // described as appearing.
        public const string ShowUnsupportedRemoteRFProtocols = "TaskPanels.ShowUnsupportedRemoteRFProtocols";
        private const string ShowUnsupportedRemoteRFProtocolsDescription = "Show RF protocols unsupported for remote devices in the Personalities menu";
        public static bool IsShowUnsupportedRemoteRFProtocolsEnabled => _showUnsupportedRemoteRFProtocols.IsEnabled;
        private static readonly FeatureToggleValueCache _showUnsupportedRemoteRFProtocols = CreateFeatureToggleValueCache(ShowUnsupportedRemoteRFProtocols);

        // This toggle and the two after it are registered at the Incomplete readiness level.
        public const string ShowMeasurementCollectionUI = "TaskPanels.ShowMeasurementCollectionUI";
        private const string ShowMeasurementCollectionUIDescription = "Enable the UI displaying Measurements grouped by collection name";
        public static bool IsShowMeasurementCollectionUIEnabled => _showMeasurementCollectionUI.IsEnabled;
        private static readonly FeatureToggleValueCache _showMeasurementCollectionUI = CreateFeatureToggleValueCache(ShowMeasurementCollectionUI);

        // The key text matches the constant name after the prefix, as it does for every key in
        // this class.
        public const string ImprovedEditLayoutGrouping = "TaskPanels.ImprovedEditLayoutGrouping";
        private const string ImprovedEditLayoutGroupingDescription = "Enable the improved grouping UI for the Edit Layout dialog";
        public static bool IsImprovedEditLayoutGroupingEnabled => _improvedEditLayoutGrouping.IsEnabled;
        private static readonly FeatureToggleValueCache _improvedEditLayoutGrouping = CreateFeatureToggleValueCache(ImprovedEditLayoutGrouping);

        // This is the last toggle, so a new one can follow this same key, description, property
        // and cache layout.
        public const string CustomBitfileSupport = "TaskPanels.CustomBitfileSupport";
        private const string CustomBitfileSupportDescription = "Enable the control to specify a custom bitfile";
        public static bool IsCustomBitfileSupportEnabled => _customBitfileSupport.IsEnabled;
        // This is the final static initializer, so it is the last cache created when the type
        // initializes.
        private static readonly FeatureToggleValueCache _customBitfileSupport = CreateFeatureToggleValueCache(CustomBitfileSupport);
    }
}
#pragma warning restore CS1591
