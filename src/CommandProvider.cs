/*
 * Turns a command name into a call string of the form "call <assembly>;<type>;<procedure>" plus
 * any parameter tokens, for the AOF data layer that consumes IDbCommands. Command picks the
 * procedure name: listed names map to fixed procedures, and any other name is used as the
 * procedure name unchanged. The assembly part is read through DefaultAssembly, so the path is
 * resolved again by PathRegistrar.ResolveUrl on every call. No state changes after construction.
 */
using System;
using Sage.Data.AOF;
using Sage.Configuration;

namespace Sage.Data.CRE.GeneralLedger
{
  public class CommandProvider : IDbCommands
  {
    /// <summary>
    /// Raw assembly path in the registrar's tsPath form; it is never used directly, only through
    /// DefaultAssembly, which resolves it.
    /// </summary>
    private string _defaultAssembly = @"tsPath://Shared/Sage.Data.CRE.GeneralLedger.StoredProcedures.dll";
    /// <summary>
    /// Type name written between the assembly and the procedure in every call string.
    /// </summary>
    private string _defaultType = @"Sage.Data.CRE.GeneralLedger.StoredProcedures";

    public CommandProvider()
    {
    }
    #region IDbCommands Members
    /// <summary>
    /// Matching is exact and case-sensitive, because C# string switches compare ordinally;
    /// "getprefixa" falls to the default branch. For "GetPrefixA" the result is "call &lt;resolved
    /// path&gt;;Sage.Data.CRE.GeneralLedger.StoredProcedures;spPrefixA".
    /// </summary>
    public string Command(string commandName)
    {
      // Every branch overwrites this, so the empty start value never reaches the caller.
      string returnStatement = @"";

      switch (commandName)
      {
        case "GetPrefixSectionCount":
          returnStatement = string.Format("call {0};{1};spPrefixSectionCount", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixA":
          returnStatement = string.Format("call {0};{1};spPrefixA", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixAB":
          returnStatement = string.Format("call {0};{1};spPrefixAB", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixABC":
          returnStatement = string.Format("call {0};{1};spPrefixABC", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixACount":
          // Bracketed tokens after the procedure name carry a String tag and a parameter name;
          // only the cases that show them append any.
          returnStatement = string.Format("call {0};{1};spPrefixACount [!String:@excludedSuspensePrefix]", DefaultAssembly, DefaultType);
          break;
        case "GetBaseAccountsCount":
          returnStatement = string.Format("call {0};{1};spBaseAccountsCount", DefaultAssembly, DefaultType);
          break;
        case "GetBaseAccountsCountForBaseAccountId":
          returnStatement = string.Format("call {0};{1};spBaseAccountsCountForBaseAccountId [!String:@baseAccountId]", DefaultAssembly, DefaultType);
          break;
        case "GetDivisionsCountForDivisionId":
          returnStatement = string.Format("call {0};{1};spDivisionsCountForDivisionId [!String:@divisionId]", DefaultAssembly, DefaultType);
          break;
        case "GetCompaniesCountForCompanyId":
          returnStatement = string.Format("call {0};{1};spCompaniesCountForCompanyId [!String:@companyId]", DefaultAssembly, DefaultType);
          break;
        case "GetControlU13PACount":
          returnStatement = string.Format("call {0};{1};spControlU13PACount", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixAU13PACount":
          returnStatement = string.Format("call {0};{1};spPrefixAU13PACount", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixABU13PACount":
          returnStatement = string.Format("call {0};{1};spPrefixABU13PACount", DefaultAssembly, DefaultType);
          break;
        case "GetPrefixABCU13PACount":
          returnStatement = string.Format("call {0};{1};spPrefixABCU13PACount", DefaultAssembly, DefaultType);
          break;
        // The leading keyword is spelled "call", "Call" or "CALL" depending on the branch; the
        // rest of the format is the same.
        case "CreateGLM":
          returnStatement = string.Format("Call {0};{1};spCreateGLM", DefaultAssembly, DefaultType);
          break;
        case "AccountFormat":
          returnStatement = string.Format("Call {0};{1};spGLAccountFormat", DefaultAssembly, DefaultType);
          break;
        case "CoreFiscalControls":
          returnStatement = string.Format("Call {0};{1};spCoreFiscalControls", DefaultAssembly, DefaultType);
          break;
        case "DefaultGLAccounts":
          returnStatement = string.Format("Call {0};{1};spDefaultGLAccounts", DefaultAssembly, DefaultType);
          break;
        case "PrefixAIntercompanyConflicts":
          // This case and the next three each append the same two tokens, ICPAY then ICREC, with
          // no separator between them.
          returnStatement = string.Format("Call {0};{1};spPrefixAIntercompanyConflict [!String:@ICPAY][!String:@ICREC]", DefaultAssembly, DefaultType);
          break;
        case "UpdatePrefixAIntercompany":
          returnStatement = string.Format("Call {0};{1};spUpdatePrefixAIntercompany [!String:@ICPAY][!String:@ICREC]", DefaultAssembly, DefaultType);
          break;
        case "PrefixBIntercompanyConflicts":
          returnStatement = string.Format("Call {0};{1};spPrefixBIntercompanyConflict [!String:@ICPAY][!String:@ICREC]", DefaultAssembly, DefaultType);
          break;
        case "UpdatePrefixBIntercompany":
          returnStatement = string.Format("Call {0};{1};spUpdatePrefixBIntercompany [!String:@ICPAY][!String:@ICREC]", DefaultAssembly, DefaultType);
          break;
        case "AllCompanies":
          returnStatement = string.Format("Call {0};{1};spAllCompanies", DefaultAssembly, DefaultType);
          break;
        case "AllDivisions":
          returnStatement = string.Format("Call {0};{1};spAllDivisions", DefaultAssembly, DefaultType);
          break;
        case "AllBaseAccounts":
          returnStatement = string.Format("Call {0};{1};spAllBaseAccounts", DefaultAssembly, DefaultType);
          break;
        case "AllJournals":
          returnStatement = string.Format("Call {0};{1};spAllJournals", DefaultAssembly, DefaultType);
          break;
        case "AllAccounts":
          returnStatement = string.Format("Call {0};{1};spAllAccounts", DefaultAssembly, DefaultType);
          break;
        // The procedure name here differs from the command name, as with AccountFormat and the
        // IntercompanyConflicts cases. Removing such a case would send the name through the
        // default branch and target a different procedure.
        case "ClosePrefixAFiscalEntityPriorPeriods":
          returnStatement = string.Format("Call {0};{1};spClosePriorGLPeriods_PrefixA", DefaultAssembly, DefaultType);
          break;
        case "PrefixABFiscalEntityPeriodInfo":
          returnStatement = string.Format("Call {0};{1};spPrefixABFiscalEntityPeriodInfo", DefaultAssembly, DefaultType);
          break;
        default:
          // Unlisted names pass straight through with no parameter tokens. A null name also lands
          // here, and string.Format writes null as empty text, giving a string that ends in ";".
          returnStatement = string.Format("CALL {0};{1};{2}", DefaultAssembly, DefaultType, commandName);
          break;
      }


      return returnStatement;
    }
    #endregion

    private string DefaultAssembly
    {
      // Resolution runs on every read, so each Command call pays for one ResolveUrl lookup and
      // picks up whatever the registrar returns at that moment.
      get { return PathRegistrar.ResolveUrl(_defaultAssembly); }
    }
    private string DefaultType
    {
      get { return _defaultType; }
    }



  }
}
