using System;
using System.Diagnostics;
using System.IO;

namespace ProcessTools
{
	static public class ProcessTools
	{
        /// <summary>
        /// Runs an executable with redirected standard output and error
        /// </summary>
        static public (int, string, string) RunExe(string exeFile, Action<string> logger = null, params string[] args)
        {
            // An empty name is rejected along with null, though both report ArgumentNullException.
            if (string.IsNullOrEmpty(exeFile))
            {
                throw new ArgumentNullException("exeFile");
            }
            if (logger == null)
            { 
                // A no-op logger lets the trace call below run without a null check.
                logger = delegate { };
            }

            logger($"RunExe exeFile={exeFile}, args=" + string.Join(", ", args));
            var psi = new ProcessStartInfo
            {
                FileName = exeFile,
                Arguments = string.Join(" ", args),
                UseShellExecute = true,
            };
            return RunWithRedirect(psi);
        }

        /// <summary>
        /// Runs a batch file
        /// </summary>
        static public (int, string, string) RunBat(string batchFile, Action<string> traceFunction = null)
        {
            var wd = Directory.GetCurrentDirectory();
            if (traceFunction != null)
            {
                traceFunction("RunBat cwd=" + wd + ", batchFile=" + batchFile);
            }
            var psi = new ProcessStartInfo
            {
                FileName = "cmd.exe",
                Arguments = "/c \"" + Path.Combine(wd, batchFile) + "\"",
            };
            return RunWithRedirect(psi);
        }

        /// <summary>
        /// Runs the process with full redirection of all standard I/O streams
        /// wait for its completion during which it accumulates its stdout and 
        /// stderr into strings.
        /// Return a tuple of exit code, standard output, standard error
        /// </summary>
        static public (int, string, string) RunWithRedirect(ProcessStartInfo p)
		{
			// These settings are written onto the caller's start info object, so the caller's
			// instance is changed after the call.
			p.CreateNoWindow = true;
			p.RedirectStandardOutput = true;
			p.RedirectStandardError = true;
			// Redirection requires UseShellExecute to be false, so this overrides whatever the
			// caller set, including the true value set by RunExe.
			p.UseShellExecute = false;
			using (var proc = Process.Start(p))
			{
                if (proc == null)
                {
                    throw new InvalidOperationException($"failed to start process psi={p}");
                }
				// Stderr is drained on a separate task while stdout is read synchronously, so a
				// child that fills the stderr pipe buffer cannot block while this thread waits on
				// stdout; reading both sequentially could deadlock.
				var stdErrTask = proc.StandardError.ReadToEndAsync();
				var stdOut = proc.StandardOutput.ReadToEnd();
				var stdErr = stdErrTask.Result;
				// Both streams have already reached end of file here; the wait still ensures the
				// process has exited before ExitCode is read, which throws if the process is still
				// running.
				proc.WaitForExit();
				return (proc.ExitCode, stdOut, stdErr);
			}
		}

        /// <summary>
        /// Runs the process with the prepared start info
        /// Waits for its completion
        /// Returns the exit code
        /// </summary>
        static public int Run(ProcessStartInfo p)
        {
            using (var proc = Process.Start(p))
            {
                if (proc == null)
                {
                    throw new InvalidOperationException($"failed to start process psi={p}");
                }
                proc.WaitForExit();
                return proc.ExitCode;
            }
        }

	    /// <summary>
        /// Runs a windowed executable
        /// </summary>
        static public int RunExeWindowed(string exeFile, Action<string> traceFunction = null, params string[] args)
        {
            if (traceFunction != null)
            {
                traceFunction("RunExeWindowed exeFile=" + exeFile + ", args=" + string.Join(", ", args));
            }
            var psi = new ProcessStartInfo
            {
                FileName = exeFile,
                Arguments = string.Join(" ", args),
                CreateNoWindow = false,
                UseShellExecute = true,
            };
            return Run(psi);
        }
    }
}
