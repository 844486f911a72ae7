/*
 * Checks that DebugLog.WriteLine and a disposed AutoStopwatch both reach System.Diagnostics.Trace.
 * The test captures the listener's output in memory, then matches the formatted line and the timed
 * label.
 */
using System.Diagnostics;
using System.IO;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class DebugLogTests
    {
        [Fact]
        public void WriteLineAndAutoStopwatch_ReachTheTraceListeners()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            Trace.Listeners.Add(listener);
            try
            {
                DebugLog.WriteLine("{0} of {1} sweeps", 3, "five");
                using (new AutoStopwatch("load panel"))
                {
                }
                // Flushing before the listener is removed moves buffered text into the
                // StringWriter before the test reads it.
                listener.Flush();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            Assert.Contains("3 of five sweeps", output.ToString());
            Assert.Matches(@"load panel: \d+ ms", output.ToString());
        }
    }
}
