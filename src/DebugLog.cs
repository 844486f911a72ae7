using System;
using System.Diagnostics;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Debug logging entry points that are only called if the DEBUG compilation symbol is defined.
    /// </summary>
    public static class DebugLog
    {
        #region Fields

        /// <summary>
        /// Because of this symbol, callers compiled without DEBUG drop calls to the methods below,
        /// including evaluation of their arguments. Arguments must not carry side effects the
        /// caller relies on.
        /// </summary>
        private const string DebugOnly = "DEBUG";
        private const bool WriteLineEnabledDefault = true;

        #endregion Fields

        /// <summary>
        /// Each entry point hands on to the System.Diagnostics.Debug method of the same name and form.
        /// </summary>
        [Conditional(DebugOnly)]
        public static void Assert(bool condition, string message)
        {
            Debug.Assert(condition, message);
        }

        [Conditional(DebugOnly)]
        public static void Fail(string message)
        {
            Debug.Fail(message);
        }

        [Conditional(DebugOnly)]
        public static void Write(string message)
        {
            Debug.Write(message);
        }

        [Conditional(DebugOnly)]
        public static void WriteLine(string format, params object[] args)
        {
            Debug.WriteLine(format, args);
        }

        [Conditional(DebugOnly)]
        public static void WriteLineIf(bool condition, string message)
        {
            Debug.WriteLineIf(condition, message);
        }
    }

    /// <summary>
    /// Times the interval between construction and Dispose().
    /// </summary>
    /// <remarks>Examples of label include the class constructor name (e.g. "MyClass constructor") or
    /// method name (e.g. "MyClass MyMethod") if you are interested in measluring a specific method's 
    /// execution time.
    /// If you need to time nested items, surround the inner concepts with braces to create a 
    /// new scope.</remarks>
    /// <para>Example usage:</para>
    /// <para>
    /// <code lang="c#">
    /// using (new AutoStopwatch("Constructor"))
    /// {
    ///     //all code here that you'd like to be timed.
    /// }
    /// </code>
    /// </para>
    public sealed class AutoStopwatch : IDisposable
    {
        private readonly string _label;
        private readonly Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// Create an AutoStopwatch for timing elapsed time of a method.
        /// </summary>
        /// <param name="label">Helps identify the interval being timed.</param>
        public AutoStopwatch(string label)
        {
            _label = label;
            // Timing starts in the constructor, so the interval covers everything up to Dispose.
            _stopwatch.Start();
        }

        /// <summary>
        /// Stops the stopwatch and writes the label and the elapsed milliseconds to the debug output.
        /// </summary>
        public void Dispose()
        {
            // Stopping an already stopped Stopwatch has no effect, so repeated Dispose calls are
            // harmless.
            _stopwatch.Stop();
            DebugLog.WriteLine("{0}: {1} ms", _label, _stopwatch.ElapsedMilliseconds);
        }
    }
}
