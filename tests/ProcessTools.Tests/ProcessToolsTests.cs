/*
 * xUnit tests that start real `sh` processes through ProcessTools and check the returned exit
 * codes, the captured stdout and stderr text, the trace lines and the argument checks. The shell's
 * echo output keeps its trailing newline, so expected strings end in "\n".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace ProcessTools.Tests
{
    public class ProcessToolsTests
    {
        [Fact]
        public void RunExeReturnsExitCodeOutputErrorAndTraces()
        {
            var log = new List<string>();
            var result = ProcessTools.RunExe("sh", log.Add, "-c", "\"echo out; echo err >&2; exit 3\"");
            // Exit code 3 comes from the script's `exit`, and each stream holds only its own echo.
            Assert.Equal((3, "out\n", "err\n"), result);
            // The trace callback gets one line, with the arguments joined by ", " and their
            // embedded quotes kept.
            Assert.Equal(new[] { "RunExe exeFile=sh, args=-c, \"echo out; echo err >&2; exit 3\"" }, log);
        }

        [Fact]
        public void RunExeRejectsEmptyName()
        {
            // An empty name, not only null, is expected to raise ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => ProcessTools.RunExe(""));
        }

        /// <summary>
        /// xUnit applies Timeout only to async tests, so the blocking call is wrapped in Task.Run.
        /// A hang then ends as a failure after 30 seconds.
        /// </summary>
        [Fact(Timeout = 30000)]
        public async Task RunExeCapturesStdErrLargerThanPipeBeforeStdOut()
        {
            // The script writes 200000 bytes to stderr, more than a pipe buffer holds, before
            // anything reaches stdout. If stderr were not drained while stdout is read, the child
            // would stall on that write.
            var (exitCode, stdOut, stdErr) = await Task.Run(() =>
                ProcessTools.RunExe("sh", null, "-c", "\"head -c 200000 /dev/zero >&2; echo done\""));
            // The length is compared instead of the 200000-character string.
            Assert.Equal((0, "done\n", 200000), (exitCode, stdOut, stdErr.Length));
        }

        [Fact]
        public void RunBatRunsBatchFileRelativeToCurrentDirectory()
        {
            // The file is written to the current directory, which is where RunBat is expected to
            // resolve the relative name.
            File.WriteAllText("hello-test.bat", "echo hello\nexit 2\n");
            Assert.Equal((2, "hello\n", ""), ProcessTools.RunBat("hello-test.bat"));
        }

        [Fact]
        public void RunReturnsExitCode()
        {
            // Run takes a whole ProcessStartInfo whose arguments form one string, not a list.
            Assert.Equal(4, ProcessTools.Run(new ProcessStartInfo("sh", "-c \"exit 4\"")));
        }

        [Fact]
        public void RunExeWindowedReturnsExitCode()
        {
            Assert.Equal(5, ProcessTools.RunExeWindowed("sh", null, "-c", "\"exit 5\""));
        }
    }
}
