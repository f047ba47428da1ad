/*
 * Plugs the PWCi exchange into the application's interface framework and keeps the machine
 * configuration and the user configuration in static fields that PWCiController reads. The base
 * class hands over the configuration XML node and the user configuration string through the two
 * Process methods. StartUpService then marks the user configuration inactive when neither
 * executable is named. The remaining checks test whether the executables exist and whether the
 * current Windows user may execute them.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml;
using log4net;

namespace EvmeVio.Application.Interfaces.PWCi
{
  public class PWCiInterface : BaseEvmeVioInterface
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(PWCiInterface));
    private static PWCiInterfaceConfiguration _config;
    private static PWCiUserConfiguration _userConfig;
    public static PWCiInterfaceConfiguration Configuration
    {
      get { return _config; }
    }
    public static PWCiUserConfiguration UserConfiguration
    {
        get { return _userConfig; }
    }

    protected override void ProcessInternalConfiguration(XmlNode xmlNode)
    {
      _config = PWCiInterfaceConfiguration.FromXml(xmlNode);
    }

    protected override void StartUpService()
    {
      // Nothing is checked when no user configuration was supplied or it is already inactive.
      if( _userConfig != null && _userConfig.IsActive)
      {
        if(!CheckConfig())
        {
          Logger.Error("PWCi: Neither an external configurator nor an external evaluator were configured. PWCi Interface disabled!");
          // Writes False into the stored user configuration text, so every later controller call
          // returns null.
          _userConfig.IsActive = false;
          return;
        }
      }
    }

    private bool CheckConfig()
    {
        // Expects _config to be set. Only spaces are trimmed, so a name made of tabs counts as
        // given.
        return !String.IsNullOrEmpty((_config.ExternalConfiguratorExecutable ?? String.Empty).Trim(' ')) ||
               !String.IsNullOrEmpty((_config.ExternalEvaluatorExecutable ?? String.Empty).Trim(' '));
    }

    private bool CheckExecutableFiles()
    {
      try
      {
        // An empty executable path counts as satisfied; any exception while resolving or testing a
        // path yields false.
        return ((String.IsNullOrEmpty(_config.ExternalConfiguratorExecutable) || 
                File.Exists(EvmeVio.Application.ApplicationHelperTools.ProcessPath(_config.ExternalConfiguratorExecutable)))
                &&
                ( String.IsNullOrEmpty( _config.ExternalEvaluatorExecutable ) ||
                File.Exists(EvmeVio.Application.ApplicationHelperTools.ProcessPath(_config.ExternalEvaluatorExecutable)))); 
      }
      catch(Exception)
      {
        return false;
      }
    }

    private bool CheckExecutableRights()
    {
      var currentWindowsUser = WindowsIdentity.GetCurrent();

      return (CheckExectuableRightsForFileAndWindowsUser(currentWindowsUser, new FileInfo(EvmeVio.Application.ApplicationHelperTools.ProcessPath(_config.ExternalConfiguratorExecutable))) &&
             (CheckExectuableRightsForFileAndWindowsUser(currentWindowsUser, new FileInfo(EvmeVio.Application.ApplicationHelperTools.ProcessPath(_config.ExternalEvaluatorExecutable)))));

    }

    private bool CheckExectuableRightsForFileAndWindowsUser(WindowsIdentity currentWindowsUser, FileInfo fi)
    {
      // Without a user SID no rule can be matched, so execution is assumed to be allowed.
      if( currentWindowsUser == null || currentWindowsUser.User == null )
      {
        return true;
      }
      // Inherited rules are included, and identities come back as SIDs so they can be compared
      // with the user's SID.
      AuthorizationRuleCollection rules = fi.GetAccessControl().GetAccessRules(true, true, typeof(SecurityIdentifier));

      bool mayExecute = false;
      for (int i = 0; i < rules.Count; ++i)
      {
        var securityIdentifier = currentWindowsUser.User;

        var rule = (FileSystemAccessRule) rules[i];
        // Only rules for the user's own SID count; rules granted to groups the user belongs to are
        // not matched.
        if (rule != null && securityIdentifier.Equals(rule.IdentityReference))
        {
          if (AccessControlType.Deny.Equals(rule.AccessControlType))
          {
            if (contains(FileSystemRights.ExecuteFile, rule))
            {
              // A deny on execute wins at once, whatever allow rules come later.
              return false;
            }
          }
          else if (AccessControlType.Allow.Equals(rule.AccessControlType))
          {
            if (contains(FileSystemRights.ExecuteFile, rule))
            {
              mayExecute = true;
            }
          }
        }
      }
      return mayExecute;
    }
    public bool contains(FileSystemRights right, FileSystemAccessRule rule)
    {
      // True only when every bit of right is present in the rule; for example, ReadAndExecute
      // contains ExecuteFile.
      return (right & rule.FileSystemRights) == right;
    }

    protected override void ProcessUserConfiguration(string userConfig)
    {
      _userConfig = new PWCiUserConfiguration(userConfig);
    }

    protected override void ShutDownService()
    {
    }
    protected override void CleanUp()
    {
    }
  }
}
