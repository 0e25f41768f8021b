/*
 * Tests WriteErrorLog through three xUnit cases: two calls that append to one dated file, a folder
 * path that is already a file, and a failed write that must leave the file free. Each case makes
 * its own temporary location and deletes it at the end.
 */
using System;
using System.IO;
using Xunit;

namespace LoggingErrorMessage.Tests
{
    public class LoggingErrorMessageTests
    {
        [Fact]
        public void WriteErrorLog_AppendsEntriesToTodaysFileInsideTheFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

            Assert.True(LoggingErrorMessage.WriteErrorLog(folder, "errors", "ModuleA", "first"));
            Assert.True(LoggingErrorMessage.WriteErrorLog(folder, "errors", "ModuleB", "second"));

            // The expected name is NAME, an underscore, the local date as eight digits, then
            // ".txt".
            string file = Path.Combine(folder, "errors_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
            string[] lines = File.ReadAllLines(file);
            // Each entry takes five lines (stamp, "MODULE: ", message, blank, 80 dashes), so two
            // entries give ten.
            Assert.Equal(10, lines.Length);
            string stamp = @"^Error Message At \d{2}-\d{2}-\d{4} \d{2}:\d{2}$";
            string dashes = new string('-', 80);
            Assert.Matches(stamp, lines[0]);
            Assert.Equal(new[] { "ModuleA: ", "first", "", dashes }, lines[1..5]);
            Assert.Matches(stamp, lines[5]);
            Assert.Equal(new[] { "ModuleB: ", "second", "", dashes }, lines[6..10]);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WriteErrorLog_ReturnsFalseWhenTheFolderCannotBeMade()
        {
            // GetTempFileName creates a real file, so making a folder at that path fails.
            string file = Path.GetTempFileName();

            Assert.False(LoggingErrorMessage.WriteErrorLog(file, "errors", "Module", "message"));
            File.Delete(file);
        }

        [Fact]
        public void WriteErrorLog_ReleasesTheFileWhenAWriteFails()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string file = Path.Combine(folder, "errors_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.CreateSymbolicLink(file, "/dev/full");

            Assert.False(LoggingErrorMessage.WriteErrorLog(folder, "errors", "Module", new string('x', 10000)));
            // Opening with FileShare.None throws if WriteErrorLog still holds a handle to the
            // file.
            new FileStream(file, FileMode.Open, FileAccess.Write, FileShare.None).Dispose();
            Directory.Delete(folder, true);
        }
    }
}
