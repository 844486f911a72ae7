namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides extensions for the <see cref="MonitorMode"/> and <see cref="DebugStatus"/> types.
    /// </summary>
    /// <remarks>This is a higher level alternative to the <see cref="MonitorModeBinding"/>.</remarks>
    public static class MonitorModeExtensions
    {
        /// <summary>
        /// Gets a value indicating whether the instrument's monitor mode is monitor (in monitor mode while not
        /// debugging) and the instrument is waiting for sessions from Workflow Manager.
        /// </summary>
        /// <param name="currentMode">The current monitor mode.</param>
        /// <param name="currentDebugStatus">The current debug status.</param>
        /// <returns>
        /// <b>True</b> if the instrument's monitor mode is monitor (in monitor mode while not debugging) and the
        /// instrument is waiting for sessions from Workflow Manager; otherwise, <b>false</b>.
        /// </returns>
        public static bool IsWaitingForSessions(this MonitorMode currentMode, DebugStatus currentDebugStatus)
        {
            // The mode names combine both flags: monitor without debugging counts as waiting, not
            // as monitor mode.
            return (currentMode == MonitorMode.Monitor) && (currentDebugStatus == DebugStatus.NotDebugging);
        }

        /// <summary>
        /// Gets a value indicating whether the instrument's monitor mode is standalone (in standalone
        /// mode while not debugging).
        /// </summary>
        /// <param name="currentMode">The current monitor mode.</param>
        /// <param name="currentDebugStatus">The current debug status.</param>
        /// <returns>
        /// <b>True</b> if the instrument's monitor mode is standalone (in standalone mode while not
        /// debugging); otherwise, <b>false</b>.
        /// </returns>
        public static bool IsStandaloneMode(this MonitorMode currentMode, DebugStatus currentDebugStatus)
        {
            return (currentMode == MonitorMode.Standalone) && (currentDebugStatus == DebugStatus.NotDebugging);
        }

        /// <summary>
        /// Gets a value indicating whether the instrument's monitor mode is control (in standalone mode
        /// while debugging).
        /// </summary>
        /// <param name="currentMode">The current monitor mode.</param>
        /// <param name="currentDebugStatus">The current debug status.</param>
        /// <returns>
        /// <b>True</b> if the instrument's monitor mode is control (in standalone mode while debugging);
        /// otherwise, <b>false</b>.
        /// </returns>
        public static bool IsControlMode(this MonitorMode currentMode, DebugStatus currentDebugStatus)
        {
            return (currentMode == MonitorMode.Standalone) && (currentDebugStatus == DebugStatus.ActivelyDebugging);
        }

        /// <summary>
        /// Gets a value indicating whether the instrument's monitor mode is monitor (in monitor mode
        /// while debugging).
        /// </summary>
        /// <param name="currentMode">The current monitor mode.</param>
        /// <param name="currentDebugStatus">The current debug status.</param>
        /// <returns>
        /// <b>True</b> if the instrument's monitor mode is monitor (in monitor mode while debugging);
        /// otherwise, <b>false</b>.
        /// </returns>
        public static bool IsMonitorMode(this MonitorMode currentMode, DebugStatus currentDebugStatus)
        {
            return (currentMode == MonitorMode.Monitor) && (currentDebugStatus == DebugStatus.ActivelyDebugging);
        }

        /// <summary>
        /// Gets the instrument's opposite monitor mode.
        /// </summary>
        /// <param name="currentInstrumentMode">The current monitor mode.</param>
        /// <returns>The instrument's opposite monitor mode.</returns>
        public static MonitorMode GetOppositeMonitorMode(this MonitorMode currentInstrumentMode)
        {
            // Only Monitor and Controller alternate; Standalone maps to Monitor.
            return currentInstrumentMode == MonitorMode.Monitor
 ? MonitorMode.Controller
 : MonitorMode.Monitor;
        }
    }
}
