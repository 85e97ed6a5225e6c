// Stand-in for the framework's PathRegistrar, which cannot be had here: the folder registered for
// a name is read from the environment variable TSPATH_<NAME> at each call.
using System;
using System.IO;

namespace Sage.Configuration
{
  /// <summary>
  /// Resolves a registered path of the form tsPath://&lt;Name&gt;/&lt;rest&gt; to a file path.
  /// </summary>
  public static class PathRegistrar
  {
    private const string Prefix = "tsPath://";

    /// <summary>
    /// Joins the folder registered for &lt;Name&gt; with &lt;rest&gt;. A string without the prefix,
    /// or whose name has no folder set, comes back as given.
    /// </summary>
    public static string ResolveUrl(string url)
    {
      int slash = url.StartsWith(Prefix, StringComparison.Ordinal) ? url.IndexOf('/', Prefix.Length) : -1;
      if (slash < 0)
      {
        return url;
      }
      string name = url.Substring(Prefix.Length, slash - Prefix.Length);
      string folder = Environment.GetEnvironmentVariable("TSPATH_" + name.ToUpperInvariant());
      if (string.IsNullOrEmpty(folder))
      {
        return url;
      }
      return Path.Combine(folder, url.Substring(slash + 1));
    }
  }
}
