using System;
using System.DirectoryServices.AccountManagement;
using System.DirectoryServices.ActiveDirectory;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Server.Support
{
  /// <summary>
  /// XIA Links Account Browser Support
  /// </summary>
  public class AccountBrowserSupport
  {
    /// <summary>
    /// Gets the account sources.
    /// </summary>
    /// <returns></returns>
    public static AccountSources GetAccountSources()
    {
      // Any failure, including a directory lookup error, is rethrown wrapped in
      // AccountBrowserSupportException with the original as the inner exception.
      try
      {
        // initialize
        AccountSources result = new AccountSources();

        // add account source for my local machine
        if (!ComputerManagementSupport.IsDomainController)
        {
          // A domain controller has no separate local account store, so only non-controllers list
          // the machine itself as a source.
          result.Items.Add(new AccountSource(Environment.MachineName, AccountSourceType.Machine));
        }

        // if not a domain member we are done
        if (!ComputerManagementSupport.IsDomainMember)
        {
          // Without a domain membership there is no domain, forest or trust to query, so only the
          // local machine source is returned.
          return result;
        }

        // add account source for my domain 
        result.Items.Add(new AccountSource(Domain.GetComputerDomain().Name, AccountSourceType.ParentDomain));

        // add account sources for the domains in my forest
        foreach (Domain domain in Forest.GetCurrentForest().Domains)
        {
          result.Items.Add(new AccountSource(domain.Name, AccountSourceType.TrustedDomain));
        }

        // add account sources for my trusted domains
        foreach (TrustRelationshipInformation trust in Domain.GetComputerDomain().GetAllTrustRelationships())
        {
          // Inbound-only trusts are skipped; only trusts that are outbound or bidirectional are
          // listed as sources.
          if (trust.TrustDirection == TrustDirection.Inbound)
          {
            continue;
          }

          // Trusted domains are tagged with the same type as the forest domains, so the same domain can appear
          // twice if it is both in the forest and trusted.
          result.Items.Add(new AccountSource(trust.TargetName, AccountSourceType.TrustedDomain));
        }

        // we are done
        return result;
      }
      catch (Exception ex)
      {
        throw new AccountBrowserSupportException(string.Format(CALSANEX.XIA.Links.Server.Support.Resources.AccountBrowserSupport.GetAccountSourcesException, ex.Message), ex);
      }
    }

    /// <summary>
    /// Lists every user and group in the source, with no name filter.
    /// </summary>
    public static Accounts GetAccounts(AccountSource accountSource)
    {
      return GetAccounts(accountSource, string.Empty);
    }

    /// <summary>
    /// Returns users and security groups from the machine or domain named by the source, filtered
    /// by name, and sorted.
    /// </summary>
    public static Accounts GetAccounts(AccountSource accountSource, string filter)
    {
      try
      {
        // initialize
        Accounts result = new Accounts();

        // get my principal context
        bool isLocalMachine = accountSource.SourceType == AccountSourceType.Machine;
        // The local machine source uses the machine context; every other source type is queried as
        // a domain by its name.
        using (PrincipalContext principalContext = 
          new PrincipalContext(isLocalMachine ? System.DirectoryServices.AccountManagement.ContextType.Machine : System.DirectoryServices.AccountManagement.ContextType.Domain, accountSource.Name))        
        {
          // user principal search
          UserPrincipal userPrincipal = new UserPrincipal(principalContext);
          // An empty or null filter becomes "*" so the query by example matches every name; a
          // supplied filter may itself hold wildcards.
          userPrincipal.Name = string.IsNullOrEmpty(filter) ? "*" : filter;
          PrincipalSearcher userPrincipalSearcher = new PrincipalSearcher(userPrincipal);

          // search for users
          foreach (UserPrincipal item in userPrincipalSearcher.FindAll())
          {
            // skip computer accounts
            if (item.Name.EndsWith("$"))
            {
              // Names ending in "$" are machine accounts, which are not offered for permission
              // picking.
              continue;
            }

            // add
            Account account = new Account();
            account.AccountType = AccountType.User;
            account.Description = item.Description;
            // A null Enabled value, which the store can return when the state is unknown, counts
            // as enabled.
            account.IsEnabled = !item.Enabled.HasValue || item.Enabled.Value;
            account.Name = item.Name;
            account.Sid = item.Sid.Value;
            result.Items.Add(account);
          }

          // group principal search
          GroupPrincipal groupPrincipal = new GroupPrincipal(principalContext);
          groupPrincipal.Name = string.IsNullOrEmpty(filter) ? "*" : filter;
          PrincipalSearcher groupPrincipalSearcher = new PrincipalSearcher(groupPrincipal);

          // search for groups
          foreach (GroupPrincipal item in groupPrincipalSearcher.FindAll())
          {
            // skip distribution groups and the excluded well known group
            if (!(item.IsSecurityGroup.Value) || StringSupport.Equals(item.Sid.Value, "S-1-5-32-581"))
            {
              // Distribution groups cannot carry permissions, so only security groups are listed;
              // the named well known SID is also left out.
              continue;
            }

            // add
            Account account = new Account();
            account.AccountType = AccountType.Group;
            account.Description = item.Description;
            // Groups have no enabled state, so they are always reported as enabled.
            account.IsEnabled = true;
            account.Name = item.Name;
            account.Sid = item.Sid.Value;
            result.Items.Add(account);
          }
        }

        // sort
        result.Items.Sort();

        // we are done
        return result;
      }
      catch (Exception ex)
      {
        // The source name goes into the message so the failing domain or machine can be
        // identified.
        throw new AccountBrowserSupportException(string.Format(CALSANEX.XIA.Links.Server.Support.Resources.AccountBrowserSupport.GetAccountsException, accountSource.Name, ex.Message), ex);
      }
    }
  }
}
