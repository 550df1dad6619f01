/*
 * Contract for controls that read and write a connection info value.
 */
namespace Brinefen.Crm.Connect
{
    public interface ICrmConnectionControl
    {
        CrmConnectionInfo2016 GetCrmConnectionString();

        void SetCrmConnectionString(CrmConnectionInfo2016 value);
    }
}
