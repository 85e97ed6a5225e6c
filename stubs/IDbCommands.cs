// Stand-in for the framework's IDbCommands, which cannot be had here: the one member that
// CommandProvider implements.
namespace Sage.Data.AOF
{
  /// <summary>
  /// The interface through which the data layer asks a provider for the statement of a named
  /// request.
  /// </summary>
  public interface IDbCommands
  {
    /// <summary>
    /// Returns the statement for the named request.
    /// </summary>
    string Command(string commandName);
  }
}
