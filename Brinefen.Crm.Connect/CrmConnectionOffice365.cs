namespace Brinefen.Crm.Connect
{
    /// <summary>
    /// Connection settings for online sign-in using device credentials.
    /// </summary>
    internal class CrmConnectionOffice365 : CrmConnectionInfo2016
    {
        public CrmConnectionOffice365(string serverAddress, string userName, string password, string deviceId, string devicePassword)
        {
            AuthenticationProvider = Microsoft.Xrm.Sdk.Client.AuthenticationProviderType.LiveId;
            ServerAddress = serverAddress;
            UserId = userName;
            Password = password;
            DeviceId = deviceId;
            DevicePassword = devicePassword;
            
            // Only the server is logged: the secure string keeps the user id and device password in clear text.
            Trace.Default.Info(string.Format("New CrmConnectionOffice365({0})", ServerAddress));
        }
    }
}
