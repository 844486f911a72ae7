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
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromStandaloneToWaitingForSessionMode(MonitorMode.Standalone, Off, MonitorMode.Monitor, Off));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningWaitingForSessionsToMonitorMode(MonitorMode.Monitor, Off, MonitorMode.Monitor, On));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromMonitorToControlMode(MonitorMode.Monitor, On, MonitorMode.Standalone, On));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromControlToWaitingForSessionsMode(MonitorMode.Standalone, On, MonitorMode.Monitor, Off));
            Assert.True(InstrumentModeTransitionsUtility.IsTransitioningFromWaitingForSessionsToStandaloneMode(MonitorMode.Monitor, Off, MonitorMode.Standalone, Off));
            Assert.False(InstrumentModeTransitionsUtility.IsTransitioningFromStandaloneToMonitorMode(MonitorMode.Standalone, Off, MonitorMode.Monitor, Off));
            Assert.Equal(MonitorMode.Controller, MonitorMode.Monitor.GetOppositeMonitorMode());
        }
    }
}
