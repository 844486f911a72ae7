/*
 * Checks FileUtilities in two ways. A filename pattern gets the document name and date keywords
 * filled in. A path that already exists gets the first free numbered suffix.
 */
using System;
using System.IO;
using NationalInstruments.InstrumentFramework.Converters;
using Xunit;

namespace NationalInstruments.InstrumentFramework.Converters.Tests
{
    public class FileUtilitiesTests
    {
        [Fact]
        public void ConvertFilenameWithKeywords_FillsEveryKeyword()
        {
            var result = FileUtilities.ConvertFilenameWithKeywords(
                "{Document}_{Year}-{Month}-{Day}_{Hour}{Minute}{Second}.csv",
                new DateTime(2024, 3, 5, 7, 8, 9),
                @"Reports/Power Sweep.docx");

            // The document name loses its folder and extension, and each date and time part is
            // padded to two digits, so a month of 3 becomes 03.
            Assert.Equal("Power Sweep_2024-03-05_070809.csv", result);
        }

        /// <summary>
        /// In the first case only the date keywords match whatever their case, so {document} stays
        /// as written. In the second the pattern is trimmed before substituting, but the name keeps
        /// its own spaces once its extension is dropped.
        /// </summary>
        [Theory]
        [InlineData("{document}_{YEAR}{month}", "Doc.csv", "{document}_202403")]
        [InlineData("  {Document} ", " Run 1 .csv", " Run 1 ")]
        public void ConvertFilenameWithKeywords_MatchesOnlyDateKeywordsInAnyCase_AndTrimsBeforeSubstituting(string pattern, string documentName, string expected)
        {
            Assert.Equal(expected, FileUtilities.ConvertFilenameWithKeywords(pattern, new DateTime(2024, 3, 5), documentName));
        }

        /// <summary>
        /// Each case names the files created first; the expected result is the first free path
        /// among test1.csv, test1 (2).csv and test1 (3).csv.
        /// </summary>
        [Theory]
        [InlineData("test1.csv")]
        [InlineData("test1 (2).csv", "test1.csv")]
        [InlineData("test1 (3).csv", "test1.csv", "test1 (2).csv")]
        public void GetUniqueFilePath_AddsTheFirstFreeSuffix(string expected, params string[] existing)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                foreach (var name in existing)
                {
                    File.WriteAllText(Path.Combine(folder, name), string.Empty);
                }

                Assert.Equal(Path.Combine(folder, expected), FileUtilities.GetUniqueFilePath(Path.Combine(folder, "test1.csv")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
