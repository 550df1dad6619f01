using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Crm2011.Connect
{
	/// <summary>
	/// Defines a CRM connection string.
	/// </summary>
	public class CrmConnectionString
	{
		#region Class Data

		/// <summary>
		/// Keys match regardless of case, so "url=..." in the input is still found by the Url
		/// property.
		/// </summary>
		private readonly Dictionary<string, string> _tokens = new Dictionary<string, string>(
			StringComparer.OrdinalIgnoreCase);

		#endregion

		#region Constructor

		/// <summary>
		/// Constructs an empty connection string.
		/// </summary>
		public CrmConnectionString()
		{
		}

		/// <summary>
		/// Decomposes a connection string into its constituent tokens.
		/// </summary>
		public CrmConnectionString(string cns)
		{
			// A null or empty string leaves the token set empty, and every property returns null.
			if (string.IsNullOrEmpty(cns)) return;

			var cnStrings = cns.Split(';');
			for (var i = 0; i < cnStrings.Length; i++)
			{
				cnStrings[i] = cnStrings[i].Trim();
				// A segment without '=' is dropped. The split is at the first '=', so a value may
				// itself contain '='. A repeated key keeps its last value.
				var eq = cnStrings[i].IndexOf('=');
				if (0 <= eq)
				{
					var key = cnStrings[i].Substring(0, eq);
					var val = cnStrings[i].Substring(eq + 1, cnStrings[i].Length - eq - 1);
					// An empty value is stored as null, so "Password=" counts as no password.
					_tokens[key] = string.IsNullOrEmpty(val) ? null : val;
				}
			}

			// If the password is longer than 100 then it's encrypted. Decrypt it.
			if (Password != null)
				if (100 < Password.Length)
					Password = decryptString(Password);
		}

		#endregion

		#region Public Functions and Properties

		/// <summary>
		/// Gets the dictionary of tokens from the connection string.
		/// </summary>
		public Dictionary<string, string> Tokens { get { return _tokens; } }

		/// <summary>
		/// Gets the connection string with the password in plain text.
		/// </summary>
		public string GetConnectionStringClearText()
		{
			return getConnectionString(false);
		}

		/// <summary>
		/// Gets the connection string with an encrypted password.
		/// </summary>
		public string GetConnectionStringSecure()
		{
			return getConnectionString(true);
		}

		/// <summary>
		/// Gets or sets the server url.
		/// </summary>
		public string Url
		{
			get
			{
				if (!_tokens.ContainsKey("Url")) return null;
				return _tokens["Url"];
			}
			set { _tokens["Url"] = value; }
		}

		/// <summary>
		/// Gets or sets the user name.
		/// </summary>
		public string Username
		{
			get
			{
				if (!_tokens.ContainsKey("Username")) return null;
				return _tokens["Username"];
			}
			set { _tokens["Username"] = value; }
		}

		/// <summary>
		/// Gets or sets the user's password. 
		/// The getter returns <b>null</b> when the token is missing or empty, in which case
		/// <see cref="DefaultCredentials"/> returns <b>true</b>.
		/// </summary>
		public string Password
		{
			get
			{
				if (!_tokens.ContainsKey("Password") || string.IsNullOrEmpty(_tokens["Password"])) return null;
				return _tokens["Password"];
			}
			set { _tokens["Password"] = value; }
		}

		/// <summary>
		/// Returns <b>true</b> when the connection string does not have a password, otherwise false.
		/// </summary>
		public bool DefaultCredentials
		{
			get { return Password == null; }
		}

		/// <summary>
		/// Gets or sets the user's domain.
		/// </summary>
		public string Domain
		{
			get
			{
				if (!_tokens.ContainsKey("Domain")) return null;
				return _tokens["Domain"];
			}
			set { _tokens["Domain"] = value; }
		}

		/// <summary>
		/// Gets or sets the online discovery url.
		/// </summary>
		public string DiscoveryUrl
		{
			get
			{
				if (!_tokens.ContainsKey("DiscoveryUrl") || string.IsNullOrEmpty(_tokens["DiscoveryUrl"])) return null;
				return _tokens["DiscoveryUrl"];
			}
			set { _tokens["DiscoveryUrl"] = value; }
		}

		/// <summary>
		/// Gets or sets the online organization url.
		/// </summary>
		public string OrganizationUrl
		{
			get
			{
				if (!_tokens.ContainsKey("OrganizationUrl") || string.IsNullOrEmpty(_tokens["OrganizationUrl"])) return null;
				return _tokens["OrganizationUrl"];
			}
			set { _tokens["OrganizationUrl"] = value; }
		}
		#endregion

		#region Private Functions and Properties

		private string getConnectionString(bool secure)
		{
			var s = new StringBuilder(128);
			foreach (KeyValuePair<string, string> t in _tokens)
			{
				// With no password, Username, Password and Domain are left out of the output
				// entirely, even if they hold values.
				if (DefaultCredentials)
					if (string.Equals(t.Key, "Username", StringComparison.OrdinalIgnoreCase) || string.Equals(t.Key, "Password", StringComparison.OrdinalIgnoreCase) || string.Equals(t.Key, "Domain", StringComparison.OrdinalIgnoreCase))
						continue;

				// Only the Password value is encrypted, and only for the secure form. Every other
				// token is written as stored.
				s = s.AppendFormat("{0}={1};", t.Key, secure && string.Equals(t.Key, "Password", StringComparison.OrdinalIgnoreCase) ? encryptString(t.Value) : t.Value);
			}
			return s.ToString();
		}

		private static string encryptString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;

			var data = Encoding.UTF8.GetBytes(value);
			// CurrentUser scope with no extra entropy means only the same Windows user can decrypt
			// the result.
			var protectedData = ProtectedData.Protect(data, null, DataProtectionScope.CurrentUser);
			// The Base64 form of the protected blob is longer than 100 characters. The constructor
			// relies on that length to decide whether to decrypt.
			return Convert.ToBase64String(protectedData);
		}

		private static string decryptString(string value)
		{
			if (string.IsNullOrEmpty(value))
				return value;

			var data = Convert.FromBase64String(value);
			var clearData = ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser);

			// Empty decrypted data becomes null, the same as a missing password.
			if (clearData.Length == 0) return null;
			return Encoding.UTF8.GetString(clearData, 0, clearData.Length);
		}

		#endregion
	}
}
