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

            Assert.Equal("Power Sweep_2024-03-05_070809.csv", result);
        }

        [Fact]
        public void GetUniqueFilePath_AddsTheFirstFreeSuffix()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                var path = Path.Combine(folder, "test1.csv");
                File.WriteAllText(path, string.Empty);

                Assert.Equal(Path.Combine(folder, "test1 (2).csv"), FileUtilities.GetUniqueFilePath(path));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
