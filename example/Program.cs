using System;
using Sage.Data.AOF;

namespace Sage.Data.CRE.GeneralLedger.Example
{
  /// <summary>
  /// Does the host's part: holds a CommandProvider as an IDbCommands and prints the statement of
  /// each request named on the command line, one line each, in order.
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      IDbCommands commands = new CommandProvider();
      foreach (string commandName in args)
      {
        Console.WriteLine(commands.Command(commandName));
      }
    }
  }
}
