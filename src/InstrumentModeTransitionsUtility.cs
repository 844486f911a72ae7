namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Provides access to common instrument mode transitions.
    /// </summary>
    public class InstrumentModeTransitionsUtility
    {
        /// <summary>
        /// Gets a value indicating whether the transition is from standalone (in standalone mode without
        /// debugging) mode to the monitor and waiting for sessions from Workflow Manager mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from standalone to monitor and waiting for sessions from Workflow Manager mode;
        /// <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromStandaloneToWaitingForSessionMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // The previous state must be standalone without debugging; standalone while debugging
            // counts as control mode and does not match here.
            return previousMonitorMode.IsStandaloneMode(previousDebugStatus)
 && currentMonitorMode.IsWaitingForSessions(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from standalone (in standalone mode without
        /// debugging) mode to monitor (in monitor mode while debugging) mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from standalone to monitor mode; <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromStandaloneToMonitorMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Both the mode and the debug status change in this transition, so both halves must be
            // checked.
            return previousMonitorMode.IsStandaloneMode(previousDebugStatus)
 && currentMonitorMode.IsMonitorMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from waiting for sessions from Workflow Manager mode (where
        /// the instrument is running in monitor mode but not debugging) to monitor (in monitor mode while debugging)
        /// mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from waiting for sessions from Workflow Manager to monitor mode;
        /// <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningWaitingForSessionsToMonitorMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Only the debug status changes here; the mode stays Monitor.
            return previousMonitorMode.IsWaitingForSessions(previousDebugStatus)
 && currentMonitorMode.IsMonitorMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from monitor (in monitor mode while debugging) mode to
        /// control (in standalone mode while debugging) mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from monitor to control mode; <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromMonitorToControlMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Only the mode changes here; debugging stays active on both sides.
            return previousMonitorMode.IsMonitorMode(previousDebugStatus)
 && currentMonitorMode.IsControlMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from control (in standalone mode while debugging) mode to
        /// monitor (in monitor mode while debugging) mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from control to monitor mode; <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromControlToMonitorMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // The reverse of the monitor-to-control check, with debugging active on both sides.
            return previousMonitorMode.IsControlMode(previousDebugStatus)
 && currentMonitorMode.IsMonitorMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from control (in standalone mode while debugging) mode to
        /// waiting for sessions from Workflow Manager mode (where the instrument is running in monitor mode but not
        /// debugging).
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from control to waiting for sessions from Workflow Manager mode; <b>false</b>
        /// otherwise.
        /// </returns>
        public static bool IsTransitioningFromControlToWaitingForSessionsMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Both the mode and the debug status change: debugging stops and the mode becomes
            // Monitor.
            return previousMonitorMode.IsControlMode(previousDebugStatus)
 && currentMonitorMode.IsWaitingForSessions(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from waiting for sessions from Workflow Manager (in monitor
        /// mode while not debugging) mode to standalone (in standalone mode while not debugging) mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from waiting for sessions from Workflow Manager to standalone mode;
        /// <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromWaitingForSessionsToStandaloneMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Debugging is off on both sides; only the mode changes from Monitor to Standalone.
            return previousMonitorMode.IsWaitingForSessions(previousDebugStatus)
 && currentMonitorMode.IsStandaloneMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from monitor (in monitor mode while debugging) mode to
        /// monitor (in monitor mode while debugging) mode. For example, the user is switching applications and needs the
        /// instrument to stay in active debug mode to the control panel is updated but not running.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from monitor to monitor mode; <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromMonitorToMonitorMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // Returns true whenever both states are monitor mode, including when nothing changed,
            // so callers cannot use it to detect a change.
            return previousMonitorMode.IsMonitorMode(previousDebugStatus)
 && currentMonitorMode.IsMonitorMode(currentDebugStatus);
        }

        /// <summary>
        /// Gets a value indicating whether the transition is from standalone (in standalone mode while not debugging) mode
        /// to standalone (in standalone mode while not debugging) mode.
        /// </summary>
        /// <param name="previousMonitorMode">The previous monitor mode value.</param>
        /// <param name="previousDebugStatus">The previous debug status value.</param>
        /// <param name="currentMonitorMode">The current monitor mode value.</param>
        /// <param name="currentDebugStatus">The current debug status value.</param>
        /// <returns>
        /// <b>True</b> if the transition is from standalone to standalone mode; <b>false</b> otherwise.
        /// </returns>
        public static bool IsTransitioningFromStandaloneToStandaloneMode(
 MonitorMode previousMonitorMode, DebugStatus previousDebugStatus,
 MonitorMode currentMonitorMode, DebugStatus currentDebugStatus)
        {
            // As with monitor-to-monitor, an unchanged standalone state also returns true.
            return previousMonitorMode.IsStandaloneMode(previousDebugStatus)
 && currentMonitorMode.IsStandaloneMode(currentDebugStatus);
        }
    }
}
