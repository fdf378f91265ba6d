// Example: calls each public call of ProcessTools once and prints what came back.
// Run from the repository's root, with stubs/ on PATH (see README.md).
using System;
using System.Diagnostics;
using static ProcessTools.ProcessTools;

var (exitCode, stdOut, stdErr) = RunExe("sh", Console.WriteLine, "-c", "\"echo to stdout; echo to stderr >&2\"");
Console.WriteLine($"RunExe: exit code {exitCode}, stdout [{stdOut.Trim()}], stderr [{stdErr.Trim()}]");
Console.WriteLine("Run: exit code " + Run(new ProcessStartInfo("sh", "-c \"exit 3\"")));
Console.WriteLine("RunExeWindowed: exit code " + RunExeWindowed("sh", null, "-c", "\"exit 4\""));
(exitCode, stdOut, stdErr) = RunBat("example/hello.bat");
Console.WriteLine($"RunBat: exit code {exitCode}, stdout [{stdOut.Trim()}], stderr [{stdErr.Trim()}]");
