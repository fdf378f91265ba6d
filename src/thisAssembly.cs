#pragma warning disable 1591
using System;
using System.CodeDom.Compiler;


/// <summary>
/// Provides programmatic access to the assembly this library was built in.
/// </summary>
[GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.4.244.2758")]
[global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal static class ThisAssembly
{
    /// <summary>
    /// The Git commit ID of the source code.
    /// </summary>
    internal const string GitCommitId = "832f705110f2413564414b161388d312bd1c74d0";
    /// <summary>
    /// The Git commit date of the source code.
    /// </summary>
    internal static readonly global::System.DateTime GitCommitDate = new global::System.DateTime(637766411200000000L, global::System.DateTimeKind.Utc);
    /// <summary>
    /// The value of the AssemblyInformationalVersion attribute.
    /// </summary>
    internal const string AssemblyInformationalVersion = "1.1.735+832f705110";
    /// <summary>
    /// The value of the AssemblyVersion attribute.
    /// </summary>
    internal const string AssemblyVersion = "1.1.0.0";
    /// <summary>
    /// The value of the AssemblyFileVersion attribute.
    /// </summary>
    internal const string AssemblyFileVersion = "1.1.735.12163";
    /// <summary>
    /// The value of the AssemblyConfiguration attribute.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";
    /// <summary>
    /// The value of the AssemblyTitle attribute.
    /// </summary>
    internal const string AssemblyTitle = "ProcessTools";
    /// <summary>
    /// The default namespace of the project.
    /// </summary>
    internal const string RootNamespace = "ProcessTools";
    /// <summary>
    /// The name of the assembly.
    /// </summary>
    internal const string AssemblyName = "ProcessTools";
    /// <summary>
    /// A value indicating whether this build is one that might be published publicly.
    /// </summary>
    /// <value><see langword="true" /> for a public release build; <see langword="false" /> for all other builds.</value>
    internal const bool IsPublicRelease = true;
    /// <summary>
    /// A value indicating whether this build is a prerelease build.
    /// </summary>
    /// <value><see langword="true" /> for a prerelease build; <see langword="false" /> for a final release build.</value>
    internal const bool IsPrerelease = false;
}
