/*
 * Builds the client's connection settings from the Windows registry and keeps them in the ASP.NET
 * hosting cache. Current returns the cached object, or calls LoadSettings and caches its result.
 * LoadSettings fills one new settings object in three passes: machine group policy values first,
 * then per-user values unless policy supplied a Url, then per-user trace, credential and window
 * values. SaveSettings writes the per-user values back and replaces the cached object, so Current
 * and SaveSettings share one cache entry. Load and save failures are wrapped in
 * ClientRegistryException.
 */
using CALSANEX.XIA.Links.Client.Model;
using Microsoft.Win32;
using System;
using System.Runtime.Serialization;
using System.Web.Hosting;

namespace CALSANEX.XIA.Links.Client.Support
{
    /// <summary>
    /// Thrown by LoadSettings and SaveSettings for any failure, with the original exception kept as
    /// InnerException and its message formatted into the new one.
    /// </summary>
    [Serializable]
    public class ClientRegistryException : Exception
    {
        public ClientRegistryException() : base() { }
        public ClientRegistryException(string message) : base(message) { }
        public ClientRegistryException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Deserialization constructor, which a [Serializable] exception needs so it can be rebuilt
        /// from serialized data.
        /// </summary>
        protected ClientRegistryException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    public class ClientRegistry
    {
        /// <summary>
        /// Key of the settings object in the hosting cache. Current and SaveSettings both use it,
        /// so they read and replace the same entry.
        /// </summary>
        private const string SettingsKeyName = "ClientRegistrySettings";

        public static ClientRegistrySettings Current
        {
            get
            {
                try
                {
                    if (HostingEnvironment.Cache[SettingsKeyName] != null)
                    {
                        return (ClientRegistrySettings)HostingEnvironment.Cache[SettingsKeyName];
                    }

                    // On a miss the full registry load runs and its result is cached, so later
                    // calls skip the registry until the entry leaves the cache or SaveSettings
                    // replaces it.
                    ClientRegistrySettings settings = LoadSettings();

                    HostingEnvironment.Cache[SettingsKeyName] = settings;

                    return settings;
                }
                catch (Exception ex)
                {
                    // Any failure, including a ClientRegistryException from LoadSettings, reaches
                    // the caller as InvalidOperationException with the cause kept as the inner
                    // exception.
                    throw new InvalidOperationException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ClientRegistry.GetCurrentClientRegistrySettingsException, ex.Message), ex);
                }
            }
        }

        private static void LoadGroupPolicySettings(ClientRegistrySettings settings)
        {
            // Registry.GetValue returns null when the key itself is missing, and the int casts
            // below would then throw, so the key is checked first. Missing values inside an
            // existing key fall back to the defaults given.
            if (!GroupPolicyKeyExists)
            {
                return;
            }

            string groupPolicyUrl = (string)Registry.GetValue(clientGroupPolicyKeyName, "Url", string.Empty);

            // An empty or absent policy Url leaves ConfigurationSource untouched, so
            // LoadLocalSettings still runs and the other policy values are not read.
            if (string.IsNullOrEmpty(groupPolicyUrl))
            {
                return;
            }

            settings.Url = groupPolicyUrl;
            settings.ConfigurationSource = ClientConfigurationSource.GroupPolicy;

            int authenticationMode = (int)Registry.GetValue(clientGroupPolicyKeyName, "AuthenticationMode", 0);

            // Only an exact 1 enables this, while EnableTrace accepts any positive number: a
            // stored 2 gives AllowMultipleInstances false but EnableTrace true. This flag is read
            // from policy only, never from the user key.
            settings.AllowMultipleInstances = (int)Registry.GetValue(clientGroupPolicyKeyName, "AllowMultipleInstances", 0) == 1;
            settings.AuthenticationMode = (ClientAuthenticationMode)authenticationMode;
            // The defaults when a value is absent are 10, 600 and 60, the same as in the per-user
            // loader.
            settings.MaxReceivedMessageSize = (int)Registry.GetValue(clientGroupPolicyKeyName, "MaxReceivedMessageSize", 10);
            settings.ReceiveTimeout = (int)Registry.GetValue(clientGroupPolicyKeyName, "ReceiveTimeout", 600);
            settings.SendTimeout = (int)Registry.GetValue(clientGroupPolicyKeyName, "SendTimeout", 60);
        }

        private static void LoadLocalSettings(ClientRegistrySettings settings)
        {
            // Policy takes precedence: once LoadGroupPolicySettings has set GroupPolicy, the
            // per-user connection values are not read.
            if (settings.ConfigurationSource == ClientConfigurationSource.GroupPolicy)
            {
                return;
            }

            if (!UserKeyExists)
            {
                return;
            }

            CALSANEX.Support.DiagnosticsSupport.Log(Resources.ClientRegistry.LoadLocalSettings);

            settings.Url = (string)Registry.GetValue(clientUserKeyName, "Url", string.Empty);

            int authenticationMode = (int)Registry.GetValue(clientUserKeyName, "AuthenticationMode", 0);

            settings.AuthenticationMode = (ClientAuthenticationMode)authenticationMode;
            settings.MaxReceivedMessageSize = (int)Registry.GetValue(clientUserKeyName, "MaxReceivedMessageSize", 10);
            settings.ReceiveTimeout = (int)Registry.GetValue(clientUserKeyName, "ReceiveTimeout", 600);
            settings.SendTimeout = (int)Registry.GetValue(clientUserKeyName, "SendTimeout", 60);
            // Source is set last and depends on Url alone. An empty Url marks the settings as NotSet
            // even though the other values were read.
            settings.ConfigurationSource = string.IsNullOrEmpty(settings.Url) ? ClientConfigurationSource.NotSet : ClientConfigurationSource.Local;
        }

        private static void LoadCommonSettings(ClientRegistrySettings settings)
        {
            if (!UserKeyExists)
            {
                return;
            }

            // Runs for every configuration source, so even under policy the trace flag,
            // credentials and window size come from the current user's key.
            settings.EnableTrace = (int)Registry.GetValue(clientUserKeyName, "EnableTrace", 0) > 0;
            // Username and Domain are read only when IsPromptCredentialsEnabled is true on the
            // settings already filled by the two earlier loaders. Otherwise both are set to empty
            // strings.
            settings.Username = settings.IsPromptCredentialsEnabled ? (string)Registry.GetValue(clientUserKeyName, "Username", string.Empty) : string.Empty;
            settings.Domain = settings.IsPromptCredentialsEnabled ? (string)Registry.GetValue(clientUserKeyName, "Domain", string.Empty) : string.Empty;
            settings.WindowWidth = (int)Registry.GetValue(clientUserKeyName, "WindowWidth", 0);
            settings.WindowHeight = (int)Registry.GetValue(clientUserKeyName, "WindowHeight", 0);
        }

        public static void SaveSettings(ClientRegistrySettings settings)
        {
            try
            {
                CALSANEX.Support.DiagnosticsSupport.Log(Resources.ClientRegistry.SaveSettings);

                // Writes go to the per-user key only, never to the policy key, and
                // Registry.SetValue creates that key if it is missing. EnableTrace,
                // AllowMultipleInstances and ConfigurationSource are not written.
                Registry.SetValue(clientUserKeyName, "Url", settings.Url);
                Registry.SetValue(clientUserKeyName, "AuthenticationMode", (int)settings.AuthenticationMode);
                Registry.SetValue(clientUserKeyName, "Username", settings.Username);
                Registry.SetValue(clientUserKeyName, "Domain", settings.Domain);
                Registry.SetValue(clientUserKeyName, "MaxReceivedMessageSize", settings.MaxReceivedMessageSize);
                Registry.SetValue(clientUserKeyName, "ReceiveTimeout", settings.ReceiveTimeout);
                Registry.SetValue(clientUserKeyName, "SendTimeout", settings.SendTimeout);
                Registry.SetValue(clientUserKeyName, "WindowWidth", settings.WindowWidth);
                Registry.SetValue(clientUserKeyName, "WindowHeight", settings.WindowHeight);

                // The cache now holds the saved object, so Current returns it without rereading
                // the registry.
                HostingEnvironment.Cache[SettingsKeyName] = settings;
            }
            catch (Exception ex)
            {
                throw new ClientRegistryException(string.Format(Resources.ClientRegistry.SaveSettingsException, ex.Message), ex);
            }
        }

        public static ClientRegistrySettings LoadSettings()
        {
            try
            {
                CALSANEX.Support.DiagnosticsSupport.Log(Resources.ClientRegistry.LoadSettings);

                ClientRegistrySettings settings = new ClientRegistrySettings();

                // The order matters. Policy runs first so that LoadLocalSettings can skip itself.
                // The common pass runs last because it reads IsPromptCredentialsEnabled from the
                // filled settings.
                LoadGroupPolicySettings(settings);
                LoadLocalSettings(settings);
                LoadCommonSettings(settings);

                return settings;
            }
            catch (Exception ex)
            {
                throw new ClientRegistryException(string.Format(Resources.ClientRegistry.LoadSettingsException, ex.Message), ex);
            }
        }

        public static bool GroupPolicyKeyExists
        {
            get
            {
                // Opens the policy key by its path relative to LocalMachine. This path must match
                // clientGroupPolicyKeyName, which the value reads use.
                using (RegistryKey KeyZero32 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Policies\CALSANEX Solutions\XIA Links\XIA Links Client"))
                {
                    return KeyZero32 != null;
                }
            }
        }

        public static bool UserKeyExists
        {
            get
            {
                using (RegistryKey KeyZero32 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\CALSANEX Solutions\XIA Links\XIA Links Client"))
                {
                    return KeyZero32 != null;
                }
            }
        }

        /// <summary>
        /// Full paths that include the hive name, the form that Registry.GetValue and
        /// Registry.SetValue take.
        /// </summary>
        private static readonly string clientUserKeyName = @"HKEY_CURRENT_USER\Software\CALSANEX Solutions\XIA Links\XIA Links Client";
        private static readonly string clientGroupPolicyKeyName = @"HKEY_LOCAL_MACHINE\Software\Policies\CALSANEX Solutions\XIA Links\XIA Links Client";
    }
}
