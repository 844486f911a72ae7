/*
 * Checks how a MonitorMode and DebugStatus pair names an instrument state, and which changes of
 * the pair count as transitions. Standalone is standalone when not debugging and control when
 * debugging. Monitor is waiting for sessions when not debugging and monitor when debugging.
 * Controller names none of these states.
 */
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class MonitorModeExtensionsTests
    {
        [Fact]
        public void ADebugSessionPassesThroughEachTransition()
        {
            const DebugStatus Off = DebugStatus.NotDebugging;
            const DebugStatus On = DebugStatus.ActivelyDebugging;

            Assert.True(MonitorMode.Standalone.IsStandaloneMode(Off));
            // The asserts walk one session in order: standalone, waiting, monitor, control,
            // waiting again, then standalone. Each step changes the mode, the debug status or
            // both.
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromStandaloneToWaitingForSessionMode(MonitorMode.Standalone, Off, MonitorMode.Monitor, Off));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningWaitingForSessionsToMonitorMode(MonitorMode.Monitor, Off, MonitorMode.Monitor, On));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromMonitorToControlMode(MonitorMode.Monitor, On, MonitorMode.Standalone, On));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromControlToWaitingForSessionsMode(MonitorMode.Standalone, On, MonitorMode.Monitor, Off));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromWaitingForSessionsToStandaloneMode(MonitorMode.Monitor, Off, MonitorMode.Standalone, Off));
            // Monitor without debugging is waiting, not monitor, so this same change does not
            // count as going from standalone to monitor.
            Assert.False(InstrumentModeTransitionsUtility.IsTransitioningFromStandaloneToMonitorMode(MonitorMode.Standalone, Off, MonitorMode.Monitor, Off));
            // Monitor maps to Controller, but Standalone and Controller both map to Monitor, so
            // the mapping does not undo itself for Standalone.
            Assert.Equal(MonitorMode.Controller, MonitorMode.Monitor.GetOppositeMonitorMode());
        }

        [Theory]
        [InlineData(MonitorMode.Standalone, DebugStatus.NotDebugging, "standalone")]
        [InlineData(MonitorMode.Standalone, DebugStatus.ActivelyDebugging, "control")]
        [InlineData(MonitorMode.Monitor, DebugStatus.NotDebugging, "waiting")]
        [InlineData(MonitorMode.Monitor, DebugStatus.ActivelyDebugging, "monitor")]
        [InlineData(MonitorMode.Controller, DebugStatus.ActivelyDebugging, "")]
        public void EachModeAndDebugStatus_NamesOneStateAtMost(MonitorMode mode, DebugStatus status, string expected)
        {
            // Each matching predicate adds its name, so the joined string holds one name when one
            // state matches and is empty when none does. Two matches would join two names and fail
            // the assertion.
            var states = new[]
            {
                mode.IsStandaloneMode(status) ? "standalone" : null,
                mode.IsControlMode(status) ? "control" : null,
                mode.IsWaitingForSessions(status) ? "waiting" : null,
                mode.IsMonitorMode(status) ? "monitor" : null,
            };

            Assert.Equal(expected, string.Concat(states));
        }

        [Fact]
        public void GetOppositeMonitorMode_MapsEveryOtherModeToMonitor()
        {
            Assert.Equal(MonitorMode.Monitor, MonitorMode.Standalone.GetOppositeMonitorMode());
            Assert.Equal(MonitorMode.Monitor, MonitorMode.Controller.GetOppositeMonitorMode());
        }
    }
}
