// Stand-in for the maker's NationalInstruments.Core.CodeReadiness: the values the toggles name.
namespace NationalInstruments.Core
{
    /// <summary>
    /// How far the code behind a feature toggle is along.
    /// </summary>
    public enum CodeReadiness
    {
        /// <summary>
        /// Ready to ship.
        /// </summary>
        Release,

        /// <summary>
        /// Fit for demonstrations only.
        /// </summary>
        DemoOnly,

        /// <summary>
        /// Still being written.
        /// </summary>
        Incomplete
    }
}
