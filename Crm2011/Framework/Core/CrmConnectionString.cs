/*
 * Parses a semicolon-separated "key=value" connection string into a case-insensitive token
 * dictionary and exposes typed properties that read and write the same tokens. Alias keys are
 * mapped to canonical names first. Because the properties and the serializer share that
 * dictionary, setting a property changes the text produced later. Serialization emits the password
 * either as given or protected with the Windows data protection API for the current user. Parsing
 * unprotects any password long enough to be treated as protected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xrm.Sdk.Client;
using System.Security.Cryptography;

namespace Crm2011.Framework.Core
{
    public class CrmConnectionString
    {
        #region Constructors

        /// <summary>
        /// Leaves the token dictionary empty, so every property reads null until it is set.
        /// </summary>
        public CrmConnectionString() : this(null) { }

        #endregion

        #region Tokens

        /// <summary>
        /// Keys compare ordinally and ignore case, so "password" and "Password" hit the same entry,
        /// and a repeated key overwrites the earlier one.
        /// </summary>
        private readonly Dictionary<string, string> _tokens =
            new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private readonly Dictionary<string, string> _tokenTranslations =
            new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                {
                    {"Url", "Server"},
                    {"Service Uri", "Server"},
                    {"ServiceUri", "Server"},
                    {"Username", "User ID"},
                    {"UserId", "User ID"},
                    {"DiscoveryUrl", "Discovery URL"}
                }; 

        public CrmConnectionString(string cns)
        {
            if (string.IsNullOrEmpty(cns))
            {
                return;
            }

            // Splitting on every ';' means a value cannot contain a semicolon; empty segments such
            // as a trailing ';' are skipped.
            foreach (string curr in cns.Split(';'))
            {
                string bit = curr.Trim();

                if (string.IsNullOrEmpty(bit))
                {
                    continue;
                }

                // Only the first '=' separates key from value, so "Password=a=b" yields "a=b".
                // Text around the '=' is not trimmed, so "Server = x" stores the key "Server " and
                // the value " x".
                int index = bit.IndexOf('=');

                if (index < 0)
                {
                    throw new InvalidOperationException("Invalid connection string!");
                }

                string key = bit.Substring(0, index);

                if (_tokenTranslations.ContainsKey(key))
                {
                    key = _tokenTranslations[key];
                }
                
                string value = bit.Substring(index + 1, bit.Length - index - 1);

                // A segment like "Domain=" has an empty value, which is stored as null.
                _tokens[key] = string.IsNullOrEmpty(value) ? null : value;
            }

            // Only passwords over 100 characters are treated as protected. decryptString then
            // throws if the text is not Base64 or cannot be unprotected for the current user.
            if (!(Password == null) && Password.Length > 100) // might be encrypted
            {
                Password = decryptString(Password);
            }
        }

        /// <summary>
        /// Returns the live dictionary, so edits made through it show up in the properties and the
        /// generated strings.
        /// </summary>
        public Dictionary<string, string> Tokens
        {
            get { return _tokens; }
        }

        #endregion // Tokens

        #region ConnectionString Configuration

        public string GetConnectionStringClearText()
        {
            return getConnectionString(false);
        }

        public string GetConnectionStringSecure()
        {
            return getConnectionString(true);
        }

        /// <summary>
        /// Writes each token as "key=value;" in the dictionary's enumeration order. When secure is
        /// set, the password is replaced by its protected Base64 form.
        /// </summary>
        private string getConnectionString(bool secure)
        {
            StringBuilder res = new StringBuilder(128);

            foreach (KeyValuePair<string, string> token in _tokens)
            {
                // When no password is usable the credentials count as default, so user, password
                // and domain are omitted even if present.
                if (this.DefaultCredentials
                    && (string.Equals(token.Key, "User ID", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase) || string.Equals(token.Key, "Domain", StringComparison.OrdinalIgnoreCase)))
                {
                    continue;
                }

                res = res.AppendFormat(
                    "{0}={1};",
                    token.Key,
                    secure && string.Equals(token.Key, "Password", StringComparison.OrdinalIgnoreCase)
                    ? encryptString(token.Value)
                    : token.Value);
            }

            return res.ToString();
        }

        #endregion // ConnectionString Configuration

        #region Configuration Access

        /// <summary>
        /// Reading this can change the tokens. When no Authentication token exists, the getter
        /// infers one and stores it through the setter, so later strings include it.
        /// </summary>
        public AuthenticationProviderType AuthenticationType
        {
            get
            {
                if (!_tokens.ContainsKey("Authentication"))
                {
                    if (this.Server != null && this.Server.Contains("dynamics.com"))
                    {
                        this.AuthenticationType = AuthenticationProviderType.LiveId;
                    }
                    else if (!string.IsNullOrEmpty(this.Domain))
                    {
                        this.AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    }
                    else if (string.IsNullOrEmpty(this.Password))
                    {
                        this.AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    }
                    else if (this.DiscoveryUrl != null && this.DiscoveryUrl.ToLower().Contains(".local"))
                    {
                        this.AuthenticationType = AuthenticationProviderType.ActiveDirectory;
                    }
                    else
                    {
                        this.AuthenticationType = AuthenticationProviderType.LiveId;
                    }
                }

                // The stored text is compared case-insensitively with both enum names, so
                // "activedirectory" is accepted and any other value throws.
                string val = _tokens["Authentication"].ToLower();

                if (val == AuthenticationProviderType.ActiveDirectory.ToString().ToLower())
                {
                    return AuthenticationProviderType.ActiveDirectory;
                }

                if (val == AuthenticationProviderType.LiveId.ToString().ToLower())
                {
                    return AuthenticationProviderType.LiveId;
                }
                throw new ApplicationException(
                        "Invalid Authentication setting! Allowed values: ActiveDirectory, LiveId");
            }
            set
            {
                _tokens["Authentication"] = value.ToString();
            }
        }

        public string Server
        {
            get
            {
                return _tokens.ContainsKey("Server")
                    ? _tokens["Server"]
                    : null;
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
                // The case-insensitive lookup finds the "Discovery URL" key produced by the alias
                // table. An empty string set through the setter reads as null.
                return _tokens.ContainsKey("Discovery Url") && !string.IsNullOrEmpty(_tokens["Discovery Url"])
                    ? _tokens["Discovery Url"]
                    : null;
            }
            set
            {
                _tokens["Discovery Url"] = value;
            }
        }

        public string OrganizationUrl
        {
            get
            {
                return _tokens.ContainsKey("Organization Url") && !string.IsNullOrEmpty(_tokens["Organization Url"])
                    ? _tokens["Organization Url"]
                    : null;
            }
            set
            {
                _tokens["Organization Url"] = value;
            }
        }

        public bool DefaultCredentials
        {
            get
            {
                // Password reads null for missing or empty values, so an empty password also means
                // default credentials.
                return this.Password == null;
            }
        }

        public string UserId
        {
            get
            {
                return _tokens.ContainsKey("User ID")
                    ? _tokens["User ID"]
                    : null;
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
                return _tokens.ContainsKey("Password") && !string.IsNullOrEmpty(_tokens["Password"])
                    ? _tokens["Password"]
                    : null;
            }
            set
            {
                _tokens["Password"] = value;
            }
        }

        public string Domain
        {
            get
            {
                return _tokens.ContainsKey("Domain")
                    ? _tokens["Domain"]
                    : null;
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
                return _tokens.ContainsKey("Device ID")
                    ? _tokens["Device ID"]
                    : null;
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
                return _tokens.ContainsKey("Device Password")
                    ? _tokens["Device Password"]
                    : null;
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
                return _tokens.ContainsKey("OrganizationName")
                    ? _tokens["OrganizationName"]
                    : null;
            }
            set
            {
                _tokens["OrganizationName"] = value;
            }
        }

        #endregion

        #region Password Encryption

        /// <summary>
        /// Null or empty input is returned unchanged. Otherwise the UTF-8 bytes are protected with
        /// no extra entropy under the current-user scope, so only that Windows user can unprotect
        /// them.
        /// </summary>
        private static string encryptString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);

            return Convert.ToBase64String(data);
        }

        private static string decryptString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            
            // Reverses encryptString with the same entropy and scope; an empty result becomes
            // null.
            var data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);

            return (data.Length == 0)
                       ? null
                       : Encoding.UTF8.GetString(data, 0, data.Length);
        }
        #endregion
    }
}
