/*
 * Writes two timer rows through Export.ExportDetails to a temporary file and compares the whole
 * file text: a fixed header line, then each row's four fields in double quotes, joined by commas,
 * each line ended by Environment.NewLine.
 */
using System;
using System.IO;
using Xunit;

namespace WatchMe.Tests
{
    public class ExportTests
    {
        [Fact]
        public void WritesHeaderThenEachRowQuoted()
        {
            Timers timers = new Timers();
            // The caller has already doubled the quotes, as ExportTimersToCSV does
            timers.Timer.AddTimerRow("Say \"\"hi\"\"", "Work", "01:30:00", "");
            // The comma in "a, b" stays inside the quotes, so the note remains a single field.
            timers.Timer.AddTimerRow("Timer 2", "Home", "00:00:05", "a, b");
            string fileName = Path.GetTempFileName();

            new Export().ExportDetails(timers.Timer, Export.ExportFormat.CSV, fileName);

            string nl = Environment.NewLine;
            // The name keeps exactly the doubled quotes it was given, so ExportDetails adds only
            // the outer quotes.
            Assert.Equal("Name,Category,Time,Note" + nl
                + "\"Say \"\"hi\"\"\",\"Work\",\"01:30:00\",\"\"" + nl
                + "\"Timer 2\",\"Home\",\"00:00:05\",\"a, b\"" + nl, File.ReadAllText(fileName));
            File.Delete(fileName);
        }
    }
}
