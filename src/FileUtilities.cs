using NationalInstruments.Core.IO;
using System;
using System.Globalization;

namespace NationalInstruments.InstrumentFramework.Converters
{
    /// <summary>
    /// Helper methods for creating and fetching files and folders.
    /// </summary>
    public static class FileUtilities
    {
        /// <summary>
        /// Fill in tokens in a string that contains filename keywords, using a given date and time to generate
        /// some of the fields.
        /// </summary>
        public static string ConvertFilenameWithKeywords(string fileNameWithKeywords, DateTime currentDateTime, string documentName)
        {
            // Trimming runs before substitution, so spaces coming from keyword values are kept.
            // Date keywords match in any letter case, {Document} only case-sensitively. Month
            // through second are zero-padded to two digits (3 becomes "03"); the year is not
            // padded.
            return fileNameWithKeywords
                .Trim()
                .Replace("{Year}", currentDateTime.Year.ToString(CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Month}", currentDateTime.Month.ToString("00", CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Day}", currentDateTime.Day.ToString("00", CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Hour}", currentDateTime.Hour.ToString("00", CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Minute}", currentDateTime.Minute.ToString("00", CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Second}", currentDateTime.Second.ToString("00", CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase)
                .Replace("{Document}", LongPath.GetFileNameWithoutExtension(documentName));
        }

        /// <summary>
        /// Given a filename, this method appends " (#)" to the file name until no file with that name exists
        /// in the given directory.
        /// e.g. If test1.csv and test1 (2).csv exist, this method will return test1 (3).csv
        /// </summary>
        public static string GetUniqueFilePath(string filePath)
        {
            // Starting at 1 with a pre-increment makes the first candidate " (2)".
            int filenameIterator = 1;
            string directoryName = LongPath.GetDirectoryName(filePath);
            string fileNameWithoutExtension = LongPath.GetFileNameWithoutExtension(filePath);
            string extension = LongPath.GetExtension(filePath);
            // A path that does not exist yet is returned unchanged. Only files are checked, so a
            // folder with the candidate name does not count.
            while (LongPathFile.Exists(LongPath.EnsureLongPathCompatible(filePath)))
            {
                string uniqueFileName = $"{fileNameWithoutExtension} ({++filenameIterator}){extension}";
                // Each candidate is built from the original name, so suffixes replace rather than
                // stack: test1 (3).csv, not test1 (2) (3).csv.
                filePath = LongPath.Combine(directoryName, uniqueFileName);
            }

            return filePath;
        }
    }
}
