/*
 * Checks that LogServices.AppendFile writes nothing while IsTest is off, and that each accepted
 * entry becomes one line starting with a parenthesised stamp. The file is read from a fresh temp
 * folder named by XDG_DATA_HOME. Also checks that WithTimeout passes a result through, gives
 * default on timeout, and wraps a fault in AggregateException.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace Parse.Internal.Tests
{
    public class BackEndTests
    {
        [Fact]
        public void AppendFileWritesTimedLinesOnlyInTestMode()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            var logFile = Path.Combine(folder, "DebugLog");
            var log = new LogServices();

            ParseClient.CurrentConfiguration.IsTest = false;
            log.AppendFile("off");
            Assert.False(File.Exists(logFile));

            ParseClient.CurrentConfiguration.IsTest = true;
            try
            {
                log.AppendFile("one");
                log.AppendFile("two", true);
                // With exactly two lines expected, this 130000-character entry must not reach the
                // file.
                log.AppendFile(new string('x', 130000));
            }
            finally
            {
                // IsTest is static and shared, so it is turned off even if a write throws.
                ParseClient.CurrentConfiguration.IsTest = false;
            }
            var lines = File.ReadAllLines(logFile);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\(.+\) one$", lines[0]);
            Assert.Matches(@"^\(.+\) two$", lines[1]);
        }

        [Fact]
        public async Task WithTimeoutGivesResultDefaultOrFault()
        {
            Assert.Equal(5, await Task.FromResult(5).WithTimeout(1000));
            // The source is never completed, so the 50 ms limit must pass first.
            Assert.Equal(0, await new TaskCompletionSource<int>().Task.WithTimeout(50));
            var error = await Assert.ThrowsAsync<AggregateException>(
                () => Task.FromException<int>(new InvalidOperationException()).WithTimeout(1000));
            Assert.IsType<InvalidOperationException>(error.InnerException);
        }
    }
}
