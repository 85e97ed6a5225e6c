/*
 * Checks the statements CommandProvider returns through IDbCommands, as the data layer would ask
 * for them. Each call first sets TSPATH_SHARED to a folder, then builds a new provider, so the
 * expected assembly path starts with that folder. Listed requests keep their own "call"/"Call"
 * casing, and unlisted names fall back to "CALL" plus the name.
 */
using System;
using Sage.Data.AOF;
using Xunit;

namespace Sage.Data.CRE.GeneralLedger.Tests
{
  /// <summary>
  /// Asks CommandProvider for statements as the data layer does, through IDbCommands.
  /// </summary>
  public class CommandProviderTests
  {
    /// <summary>
    /// Expected prefix when the folder is "/srv/gl", which is the folder the two theories pass.
    /// </summary>
    private const string Target = "/srv/gl/Sage.Data.CRE.GeneralLedger.StoredProcedures.dll;Sage.Data.CRE.GeneralLedger.StoredProcedures;";

    private static string Command(string folder, string commandName)
    {
      // This variable is process-wide and is set before the provider is built, so every statement
      // reflects the folder of this call.
      Environment.SetEnvironmentVariable("TSPATH_SHARED", folder);
      IDbCommands commands = new CommandProvider();
      return commands.Command(commandName);
    }

    [Theory]
    [InlineData("GetPrefixA", "call " + Target + "spPrefixA")]
    [InlineData("GetPrefixACount", "call " + Target + "spPrefixACount [!String:@excludedSuspensePrefix]")]
    [InlineData("UpdatePrefixBIntercompany", "Call " + Target + "spUpdatePrefixBIntercompany [!String:@ICPAY][!String:@ICREC]")]
    [InlineData("CreateGLM", "Call " + Target + "spCreateGLM")]
    [InlineData("ClosePrefixAFiscalEntityPriorPeriods", "Call " + Target + "spClosePriorGLPeriods_PrefixA")]
    public void ListedRequestGivesItsStatement(string commandName, string statement)
    {
      Assert.Equal(statement, Command("/srv/gl", commandName));
    }

    [Theory]
    [InlineData("spPrefixA", "CALL " + Target + "spPrefixA")]
    [InlineData(null, "CALL " + Target)]
    public void UnlistedNameIsUsedAsTheProcedure(string commandName, string statement)
    {
      Assert.Equal(statement, Command("/srv/gl", commandName));
    }

    [Fact]
    public void AssemblyPathFollowsTheCurrentSetting()
    {
      // These two calls expect different folders, so the path must be read again for each new
      // provider and not kept from an earlier one.
      Assert.Equal("call /srv/a/Sage.Data.CRE.GeneralLedger.StoredProcedures.dll;Sage.Data.CRE.GeneralLedger.StoredProcedures;spPrefixA", Command("/srv/a", "GetPrefixA"));
      Assert.Equal("call /srv/b/Sage.Data.CRE.GeneralLedger.StoredProcedures.dll;Sage.Data.CRE.GeneralLedger.StoredProcedures;spPrefixA", Command("/srv/b", "GetPrefixA"));
    }
  }
}
