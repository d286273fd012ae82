/*
 * Declares an empty internal class with only a parameterless constructor.
 */
namespace BluetoothAdvertisingSoftwareWPF.Core
{
    class CampaignConfiguration
    {
        public CampaignConfiguration()
        {
        }
    }
}
