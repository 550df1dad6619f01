/*
 * Holds a connection string as a case-insensitive map of key=value tokens. Parse splits the
 * string, maps alias keys to one canonical name, decrypts a long password and turns a legacy
 * Authentication key into AuthType; the properties then read and write single tokens.
 * getConnectionString writes the tokens back out. Its secure form protects the password with the
 * Windows data protection API for the current user, which Parse undoes when the stored value is
 * longer than 100 characters.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Xrm.Sdk.Client;

namespace Brinefen.Crm.Connect
{
    public class CrmConnectionInfo2016
    {
        /// <summary>
        /// Keys compare ignoring case, so 'server' and 'Server' share one entry, and a later
        /// duplicate in the string overwrites an earlier one.
        /// </summary>
        private Dictionary<string,string> Tokens { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static CrmConnectionInfo2016 Parse(string cns)
        {
            if (string.IsNullOrEmpty(cns)) return null;

            Dictionary<string, string> aliasMappings = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                                                              {
                                                                  {"Url", "Server"},
                                                                  {"Service Uri", "Server"},
                                                                  {"ServiceUri", "Server"},
                                                                  {"Username", "User ID"},
                                                                  {"UserId", "User ID"},
                                                                  {"DiscoveryUrl", "Discovery URL"},
                                                                  {"AuthenticationType", "AuthType"}
                                                              };

            CrmConnectionInfo2016 connInfo = new CrmConnectionInfo2016();
            foreach (string cnsPart in cns.Split(';'))
            {
                string checkToken = cnsPart.Trim();
                // Empty segments, such as the one after a trailing ';', are skipped.
                if (string.IsNullOrEmpty(checkToken)) continue;
                int index = checkToken.IndexOf('=');
                if (index < 0) throw new InvalidOperationException("Invalid connection string!");
                // Only the first '=' splits, so 'Password=a=b' gives key Password and value 'a=b';
                // a segment without '=' throws.
                string key = checkToken.Substring(0, index);
                if (aliasMappings.ContainsKey(key)) key = aliasMappings[key];
                string value = checkToken.Substring(index + 1, checkToken.Length - index - 1);
                // An empty value is stored as null.
                connInfo.Tokens[key] = string.IsNullOrEmpty(value) ? null : value;
            }

            // A value that is not base64, or not protected by the current Windows user, makes
            // decryptString throw out of Parse.
            if (connInfo.Password != null && connInfo.Password.Length > 100)
            {
                // looks like a encrypted password, we try to decrypt it.
                connInfo.Password = decryptString(connInfo.Password);
            }

            // The legacy value 'liveid' in any case becomes LiveId and anything else
            // ActiveDirectory, written through the setter as AuthType so it replaces any AuthType
            // read earlier; removing the key keeps it out of regenerated strings.
            if (connInfo.Tokens.ContainsKey("Authentication"))
            {
                // In Early and unreleased versions the Authentication would be identified with the name "Authentication" instead of AuthenticationType
                connInfo.AuthenticationProvider = connInfo.Tokens["Authentication"]?.ToLower() == "liveid" ? AuthenticationProviderType.LiveId : AuthenticationProviderType.ActiveDirectory;
                connInfo.Tokens.Remove("Authentication");
            }
            return connInfo;
        }

        public string GetConnectionStringClearText()
        {
            return getConnectionString(false);
        }

        public string GetConnectionStringSecure()
        {
            return getConnectionString(true);
        }

        private string getConnectionString(bool secure)
        {
            StringBuilder builder = new StringBuilder(128);
            foreach (KeyValuePair<string, string> token in Tokens)
            {
                // Without a password DefaultCredentials is true, and User ID, Password and Domain
                // are left out entirely.
                if (DefaultCredentials && (string.Equals(token.Key, "User ID", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Domain", StringComparison.OrdinalIgnoreCase))) continue;
                // Tokens are written in dictionary order; a null value becomes 'Key=;', which
                // Parse reads back as null. Only the Password value is encrypted, and only in
                // secure mode.
                builder = builder.AppendFormat("{0}={1};", token.Key, secure && string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase) ? encryptString(token.Value) : token.Value);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Without an AuthType token the type is inferred, the first matching rule winning, and
        /// written through the setter, so reading this property adds an AuthType token to later
        /// connection strings.
        /// </summary>
        internal AuthenticationProviderType AuthenticationProvider
        {
            get
            {
                // Rules in order: a Server containing 'dynamics.com' gives LiveId; otherwise a
                // Domain, a missing Password, or a Discovery Url containing '.local' gives
                // ActiveDirectory; anything else gives LiveId. E.g. no Server, empty Domain,
                // Password 'x' and no Discovery Url yields LiveId.
                if (!Tokens.ContainsKey("AuthType"))
                {
                    // Safety feature to detect CRM Online
                    if (ServerAddress != null && ServerAddress.Contains("dynamics.com")) AuthenticationProvider = AuthenticationProviderType.LiveId;
                    else if (!string.IsNullOrEmpty(Domain)) AuthenticationProvider = AuthenticationProviderType.ActiveDirectory;
                    else if (string.IsNullOrEmpty(Password)) AuthenticationProvider = AuthenticationProviderType.ActiveDirectory;
                    else if (DiscoveryUrl != null && DiscoveryUrl.ToLower().Contains(".local")) AuthenticationProvider = AuthenticationProviderType.ActiveDirectory;
                    else AuthenticationProvider = AuthenticationProviderType.LiveId;
                }
                // Values compare upper-cased, so 'ad' and 'office365' match in any case; any other
                // value reaches the throw.
                if (Tokens.ContainsKey("AuthType"))
                {
                    string auth = Tokens["AuthType"].ToUpper();
                    if (auth == "AD") return AuthenticationProviderType.ActiveDirectory;
                    if (auth == "OFFICE365") return AuthenticationProviderType.LiveId;
                }
                throw new ApplicationException("Invalid Authentication setting! Allowed values: ActiveDirectory, LiveId");
            }
            // LiveId is stored as 'Office365' and every other provider as 'AD', the two values the
            // getter accepts.
            set { Tokens["AuthType"] = value == AuthenticationProviderType.LiveId ? "Office365" : "AD"; }
        }

        public string ServerAddress
        {
            get { return Tokens.ContainsKey("Server") ? Tokens["Server"] : null; }
            set { Tokens["Server"] = value; }
        }

        public string DiscoveryUrl
        {
            // A present but empty token reads as null, as with OrganizationUrl and Password.
            get { return (!Tokens.ContainsKey("Discovery Url")) || string.IsNullOrEmpty(Tokens["Discovery Url"]) ? null : Tokens["Discovery Url"]; }
            protected set { Tokens["Discovery Url"] = value; }
        }

        public Uri GetDiscoveryUri()
        {
            return new Uri(string.Format("{0}/XRMServices/2011/Discovery.svc", DiscoveryUrl));
        }

        public string OrganizationUrl
        {
            get { return !Tokens.ContainsKey("Organization Url") || string.IsNullOrEmpty(Tokens["Organization Url"]) ? null : Tokens["Organization Url"]; }
            protected set { Tokens["Organization Url"] = value; }
        }

        public bool DefaultCredentials
        {
            // True when Password is missing or empty, since that getter turns empty into null.
            get { return Password == null; }
        }

        public string UserId
        {
            get { return Tokens.ContainsKey("User ID") ? Tokens["User ID"] : null; }
            protected set { Tokens["User ID"] = value; }
        }

        public string Password
        {
            get { return !Tokens.ContainsKey("Password") || string.IsNullOrEmpty(Tokens["Password"]) ? null : Tokens["Password"]; }
            protected set { Tokens["Password"] = value; }
        }

        public string Domain
        {
            get { return Tokens.ContainsKey("Domain") ? Tokens["Domain"] : null; }
            protected set { Tokens["Domain"] = value; }
        }

        public string DeviceId
        {
            get { return Tokens.ContainsKey("Device ID") ? Tokens["Device ID"] : null; }
            protected set { Tokens["Device ID"] = value; }
        }

        public string DevicePassword
        {
            get { return Tokens.ContainsKey("Device Password") ? Tokens["Device Password"] : null; }
            protected set { Tokens["Device Password"] = value; }
        }

        public string OrganizationName
        {
            get { return Tokens.ContainsKey("OrganizationName") ? Tokens["OrganizationName"] : null; }
            protected set { Tokens["OrganizationName"] = value; }
        }

        public string HomeRealmUrl
        {
            get { return Tokens.ContainsKey("HomeRealm Url") ? Tokens["HomeRealm Url"] : null; }
        }

        private static string encryptString(string value)
        {
            // The result is base64 of data protected under the current Windows user account; null
            // or empty input is returned as is.
            if (string.IsNullOrEmpty(value)) return value;
            byte[] encrypted = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(encrypted);
        }

        private static string decryptString(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            byte[] decrypted = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
            // Empty plaintext comes back as null rather than an empty string.
            if (decrypted.Length == 0) return null;
            return Encoding.UTF8.GetString(decrypted, 0, decrypted.Length);
        }
    }
}
