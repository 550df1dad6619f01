/*
 * Parses a semicolon-separated key=value connection string into a case-insensitive token
 * dictionary and exposes typed properties over that dictionary. It can write the tokens back out
 * as a connection string. The constructor maps alias keys onto canonical names, and the properties
 * read and write those canonical names. Each property change therefore shows up in the next call
 * to GetConnectionStringClearText or GetConnectionStringSecure. Passwords are protected with
 * Windows DPAPI for the current user when written in secure form, and they are unprotected on
 * parse when they look encrypted.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Xrm.Sdk.Client;

namespace Brinefen.Crm.Connect
{
    public class CrmConnectionInfo
    {
        /// <summary>
        /// Builds an empty instance; the chained constructor returns at once on null.
        /// </summary>
        public CrmConnectionInfo()
            : this(null)
        {
        }

        /// <summary>
        /// Holds every parsed or assigned setting under its canonical key, and is the single store
        /// behind all properties; key lookup ignores case.
        /// </summary>
        private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Maps alias keys onto canonical names, so "Url=x" and "Server=x" both land under
        /// "Server".
        /// </summary>
        private readonly Dictionary<string, string> _tokenTranslations = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                                                                             {
                                                                                 {"Url", "Server"},
                                                                                 {"Service Uri", "Server"},
                                                                                 {"ServiceUri", "Server"},
                                                                                 {"Username", "User ID"},
                                                                                 {"UserId", "User ID"},
                                                                                 {"DiscoveryUrl", "Discovery URL"}
                                                                             };
        public CrmConnectionInfo(string cns)
        {
            if (string.IsNullOrEmpty(cns))
                return;

            string[] parts = cns.Split(';');
            foreach (string input in parts)
            {
                string part = input.Trim();

                if (string.IsNullOrEmpty(part))
                    continue;

                int equalIndex = part.IndexOf('=');
                // Any non-empty segment without '=' rejects the whole string.
                if (equalIndex < 0) throw new InvalidOperationException("Invalid connection string!");

                // Only the first '=' splits, so values may contain '='. Text around '=' is not
                // trimmed, so "Url =x" is stored under "Url " and misses the alias table.
                string key = part.Substring(0, equalIndex);
                if (_tokenTranslations.ContainsKey(key))
                    key = _tokenTranslations[key];

                string value = part.Substring(equalIndex + 1, part.Length - equalIndex - 1);
                // Empty values are stored as null, and a repeated key keeps its last value.
                _tokens[key] = string.IsNullOrEmpty(value) ? null : value;
            }

            // decrypt the password if it's encrypted
            if (Password != null && Password.Length > 100)
                Password = decryptString(Password);
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers' edits change this instance.
        /// </summary>
        public Dictionary<string, string> Tokens
        {
            get
            {
                return _tokens;
            }
        }

        public string GetConnectionStringClearText()
        {
            return getConnectionString(false);
        }

        public string GetConnectionStringSecure()
        {
            return getConnectionString(true);
        }

        /// <summary>
        /// When DefaultCredentials holds, User ID, Password and Domain are left out of the output.
        /// </summary>
        private string getConnectionString(bool secure)
        {
            var builder = new StringBuilder(128);

            foreach (var token in _tokens)
            {
                if (DefaultCredentials && (string.Equals(token.Key, "User ID", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Domain", StringComparison.OrdinalIgnoreCase)))
                    continue;

                // In secure mode only the Password value is encrypted; all other values are
                // written as stored.
                builder = builder.AppendFormat("{0}={1};", token.Key, secure && string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase) ? encryptString(token.Value) : token.Value);
            }

            return builder.ToString();
        }

        /// <summary>
        /// With no Authentication token, the getter infers one and writes it back through the
        /// setter, so later connection strings include it.
        /// </summary>
        public AuthenticationProviderType AuthenticationType
        {
            get
            {
                if (!_tokens.ContainsKey("Authentication") || _tokens["Authentication"] == null)
                {
                    // The order of the checks matters. A Server containing "dynamics.com" wins
                    // first. Next, a Domain, a missing password or a discovery URL containing
                    // ".local" each select ActiveDirectory. Otherwise LiveId is chosen.
                    if (OrganizationRootUrl != null && OrganizationRootUrl.Contains("dynamics.com")) AuthenticationType = AuthenticationProviderType.LiveId;
                    else if (!string.IsNullOrEmpty(Domain)) AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    else if (string.IsNullOrEmpty(Password)) AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    else if (DiscoveryUrl != null && DiscoveryUrl.ToLower().Contains(".local")) AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    else AuthenticationType = AuthenticationProviderType.LiveId;
                }
                // Compares lowercased names, so "activedirectory" and "LIVEID" are both accepted;
                // any other value throws.
                string authType = _tokens["Authentication"].ToLower();
                if (authType == AuthenticationProviderType.ActiveDirectory.ToString().ToLower())
                    return AuthenticationProviderType.ActiveDirectory;
                if (authType == AuthenticationProviderType.LiveId.ToString().ToLower())
                    return AuthenticationProviderType.LiveId;

                throw new ApplicationException("Invalid Authentication setting! Allowed values: ActiveDirectory, LiveId");
            }
            set
            {
                _tokens["Authentication"] = value.ToString();
            }
        }

        public string OrganizationRootUrl
        {
            get
            {
                if (!_tokens.ContainsKey("Server"))
                    return null;
                return _tokens["Server"];
            }
            set
            {
                _tokens["Server"] = value;
            }
        }

        public string DiscoveryUrl
        {
            get
            {
                // Reads "Discovery Url", which matches the alias target "Discovery URL" because
                // the token dictionary ignores case.
                if (!_tokens.ContainsKey("Discovery Url") || string.IsNullOrEmpty(_tokens["Discovery Url"]))
                    return null;
                return _tokens["Discovery Url"];
            }
            set
            {
                _tokens["Discovery Url"] = value;
            }
        }


        public string OrganizationServiceUrl
        {
            get
            {
                if (!_tokens.ContainsKey("Organization Url") || string.IsNullOrEmpty(_tokens["Organization Url"]))
                    return null;
                return _tokens["Organization Url"];
            }
            set
            {
                _tokens["Organization Url"] = value;
            }
        }

        /// <summary>
        /// True whenever Password is null or empty, so clearing the password also drops the user
        /// and domain from the output.
        /// </summary>
        public bool DefaultCredentials
        {
            get
            {
                return Password == null;
            }
        }

        public string UserId
        {
            get
            {
                if (!_tokens.ContainsKey("User ID"))
                    return null;
                return _tokens["User ID"];
            }
            set
            {
                _tokens["User ID"] = value;
            }
        }

        public string Password
        {
            get
            {
                // An empty stored password is reported as null, unlike UserId and Domain, which
                // return the stored value as is.
                if (!_tokens.ContainsKey("Password") || string.IsNullOrEmpty(_tokens["Password"]))
                    return null;
                return _tokens["Password"];
            }
            // Stores the value unchanged; assigning null keeps the key but makes
            // DefaultCredentials true.
            set
            {
                _tokens["Password"] = value;
            }
        }

        public string Domain
        {
            get
            {
                if (!_tokens.ContainsKey("Domain"))
                    return null;
                return _tokens["Domain"];
            }
            set
            {
                _tokens["Domain"] = value;
            }
        }

        public string DeviceId
        {
            get
            {
                if (!_tokens.ContainsKey("Device ID"))
                    return null;
                return _tokens["Device ID"];
            }
            set
            {
                _tokens["Device ID"] = value;
            }
        }

        public string DevicePassword
        {
            get
            {
                if (!_tokens.ContainsKey("Device Password"))
                    return null;
                return _tokens["Device Password"];
            }
            set
            {
                _tokens["Device Password"] = value;
            }
        }

        public string OrganizationName
        {
            get
            {
                if (!_tokens.ContainsKey("OrganizationName"))
                    return null;
                return _tokens["OrganizationName"];
            }
            set
            {
                _tokens["OrganizationName"] = value;
            }
        }


        /// <summary>
        /// Encrypts with DPAPI under the current Windows user scope and Base64-encodes the result;
        /// null or empty input passes through unchanged.
        /// </summary>
        private static string encryptString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// Reverses encryptString. Unprotect succeeds only for the same Windows user, and a
        /// malformed Base64 or protected blob throws.
        /// </summary>
        private static string decryptString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            byte[] dataBuffer = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
            // Decryption that yields no bytes is reported as null, which matches how the
            // constructor stores empty values.
            if (dataBuffer.Length == 0)
                return null;
            else
                return Encoding.UTF8.GetString(dataBuffer, 0, dataBuffer.Length);
        }
    }
}
