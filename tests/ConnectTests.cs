/*
 * Tests connection profiles: saving one to ConnectionList and reading the file back as after a
 * restart, deleting the selected profile through ConnectionListView, converting connection strings
 * between clear-text and secure forms, and reading or inferring the authentication type. Each test
 * deletes the profiles it added, so the shared list ends as it began when the assertions pass.
 * readAgain reads the list's file directly instead of the list in memory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Brinefen.Core;
using Brinefen.Crm.Connect;
using Microsoft.Xrm.Sdk.Client;
using Xunit;

namespace SolreVex.Tests
{
    /// <summary>
    /// Brinefen.Crm.Connect's connection profiles. ConnectionList keeps its file under %AppData%, fixed when the list
    /// is first used, so the class points AppData (Mono expands the name as written) at a temporary
    /// folder unless the view model tests used the list first; it shares their collection, as
    /// both change the one list of the process.
    /// </summary>
    [Collection("CRM data")]
    public class ConnectTests
    {
        static ConnectTests()
        {
            // The GUID in the folder name gives each run an empty folder.
            Environment.SetEnvironmentVariable("AppData", Path.Combine(Path.GetTempPath(), "AppData-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// The profile holds the secure string, which the tests expect never to contain the
        /// password.
        /// </summary>
        static ConnectionProfile profile(string name, CrmConnectionInfo2016 info) =>
            new ConnectionProfile { ConnectionId = Guid.NewGuid(), ConnectionName = name, ConnectionString = info.GetConnectionStringSecure() };

        /// <summary>The profiles read from the list's file, as the program finds them after a restart.</summary>
        static List<ConnectionProfile> readAgain()
        {
            // The file name is taken from a private field by reflection; if the field is renamed,
            // GetField returns null and this line throws NullReferenceException.
            var fileName = (string)typeof(ConnectionList).GetField("_fileName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ConnectionList.Current);
            return SerializationHelper.Deserialize<List<ConnectionProfile>>(File.ReadAllText(fileName));
        }

        /// <summary>
        /// Cases: Active Directory with discovery and service URLs and a friendly name, Office 365
        /// without a password, and Office 365 on a host name that is not an online one.
        /// </summary>
        public static TheoryData<CrmConnectionInfo2016, AuthenticationProviderType> SavedProfiles => new TheoryData<CrmConnectionInfo2016, AuthenticationProviderType>
        {
            { new CrmConnectionActiveDirectory("http://crm.example.local", "http://crm.example.local/solrevexdev/", "developer", "Pass@word1", "EXAMPLE", "http://crm.example.local/solrevexdev/XRMServices/2011/Organization.svc", "SolreVex Development"), AuthenticationProviderType.ActiveDirectory },
            // Without a password the type would be inferred as AD: the stored type keeps it Office 365.
            { new CrmConnectionOffice365("http://crm.example.com/solrevexdev", "developer", "", "123", "456"), AuthenticationProviderType.LiveId },
            { new CrmConnectionOffice365("http://crm.example.local/solrevexdev", "developer", "Pass@word1", "123", "456"), AuthenticationProviderType.LiveId },
        };

        [Theory]
        [MemberData(nameof(SavedProfiles))]
        public void SavedProfileIsReadBackWithItsFieldsAndAuthType(CrmConnectionInfo2016 info, AuthenticationProviderType authType)
        {
            var saved = profile("Dev", info);
            // Add returns true for a profile not yet in the list.
            Assert.True(ConnectionList.Current.Add(saved));

            var read = readAgain().Single(p => p.ConnectionId == saved.ConnectionId);
            var readInfo = read.GetCrmConnectionInfo();
            Assert.Equal("Dev", read.ConnectionName);
            Assert.Equal(info.GetConnectionStringClearText(), readInfo.GetConnectionStringClearText());
            Assert.Equal(authType, readInfo.AuthenticationProvider);
            Assert.DoesNotContain("Pass@word1", read.ConnectionString);
            ConnectionList.Current.Delete(saved.ConnectionId);
        }

        [Fact]
        public void DeleteRemovesOnlyTheSelectedProfile()
        {
            var info = CrmConnectionInfo2016.Parse("Server=http://crm.example.local/solrevexdev;AuthType=AD;");
            var profiles = new[] { profile("One", info), profile("Two", info), profile("Three", info) };
            foreach (var p in profiles) ConnectionList.Current.Add(p);

            using (var view = new ConnectionListView())
            {
                view.CurrentProfile = profiles[1];
                view.DeleteSelectedItems();
            }

            var left = readAgain().Select(p => p.ConnectionId).ToList();
            Assert.DoesNotContain(profiles[1].ConnectionId, left);
            Assert.Contains(profiles[0].ConnectionId, left);
            Assert.Contains(profiles[2].ConnectionId, left);
            // Delete returns false once the profile is gone and true while it is present.
            Assert.False(ConnectionList.Current.Delete(profiles[1].ConnectionId));
            Assert.True(ConnectionList.Current.Delete(profiles[0].ConnectionId));
            ConnectionList.Current.Delete(profiles[2].ConnectionId);
        }

        [Fact]
        public void ConnectionStringRoundTripsBetweenClearTextAndSecure()
        {
            var clear = "Server=http://crm.example.local/solrevexdev;User ID=developer;Password=Pass@word1;Domain=EXAMPLE;AuthType=AD;";
            var secure = CrmConnectionInfo2016.Parse(clear).GetConnectionStringSecure();

            Assert.DoesNotContain("Pass@word1", secure);
            var back = CrmConnectionInfo2016.Parse(secure);
            Assert.Equal("Pass@word1", back.Password);
            // Exact equality means the clear text is rebuilt in this key order; the last assertion
            // shows the Password key is found whatever its case.
            Assert.Equal(clear, back.GetConnectionStringClearText());
            Assert.DoesNotContain("Pass@word1", CrmConnectionInfo2016.Parse(clear.Replace("Password=", "password=")).GetConnectionStringSecure());
        }

        /// <summary>
        /// Without an explicit type: an online host gives LiveId, a Domain, a Discovery Url or no
        /// password gives AD, and a password without a domain gives LiveId. AuthenticationType and
        /// Authentication name the type too, overriding the domain, while an empty Authentication
        /// gives AD, not the LiveId the same string infers without it.
        /// </summary>
        [Theory]
        [InlineData("Server=https://org.crm.dynamics.com;User ID=u;Password=p;Domain=D;", AuthenticationProviderType.LiveId)]
        [InlineData("Server=http://crm/org;User ID=u;Password=p;Domain=D;", AuthenticationProviderType.ActiveDirectory)]
        [InlineData("Server=http://crm/org;User ID=u;", AuthenticationProviderType.ActiveDirectory)]
        [InlineData("Server=http://crm/org;Discovery Url=http://crm.example.local;User ID=u;Password=p;", AuthenticationProviderType.ActiveDirectory)]
        [InlineData("Server=http://crm/org;User ID=u;Password=p;", AuthenticationProviderType.LiveId)]
        [InlineData("Server=http://crm/org;User ID=u;Password=p;AuthenticationType=AD;", AuthenticationProviderType.ActiveDirectory)]
        [InlineData("Server=http://crm/org;User ID=u;Domain=D;Authentication=LiveId;", AuthenticationProviderType.LiveId)]
        [InlineData("Server=http://crm/org;User ID=u;Password=p;Authentication=;", AuthenticationProviderType.ActiveDirectory)]
        public void AuthTypeIsTakenFromTheStringElseInferred(string connectionString, AuthenticationProviderType expected)
        {
            var info = CrmConnectionInfo2016.Parse(connectionString);

            Assert.Equal(expected, info.AuthenticationProvider);
            // The type read is written back, so the saved profile keeps it.
            Assert.Contains("AuthType=" + (expected == AuthenticationProviderType.LiveId ? "Office365" : "AD") + ";", info.GetConnectionStringClearText());
        }
    }
}
