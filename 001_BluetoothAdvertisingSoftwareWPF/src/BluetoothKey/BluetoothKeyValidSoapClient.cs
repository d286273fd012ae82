// The licence service's client, in the style of generated service code, for the one operation the
// program calls. The endpoint is the client endpoint for BluetoothKey.BluetoothKeyValidSoap in App.config.
namespace BluetoothAdvertisingSoftwareWPF.BluetoothKey {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActivateKeyResult", Namespace="http://tempuri.org/")]
    public enum ActivateKeyResult : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KEY_ALREADY_ACTIVATED = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UNKNOWN_ERROR = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        INVALID_KEY = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SERVER_NOT_AVAILABLE = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BluetoothKey.BluetoothKeyValidSoap")]
    public interface BluetoothKeyValidSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateKeyV2", ReplyAction="*")]
        bool ActivateKeyV2(string key, out BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult activateKeyResult);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class BluetoothKeyValidSoapClient : System.ServiceModel.ClientBase<BluetoothAdvertisingSoftwareWPF.BluetoothKey.BluetoothKeyValidSoap>, BluetoothAdvertisingSoftwareWPF.BluetoothKey.BluetoothKeyValidSoap {
        
        public BluetoothKeyValidSoapClient() {
        }
        
        public bool ActivateKeyV2(string key, out BluetoothAdvertisingSoftwareWPF.BluetoothKey.ActivateKeyResult activateKeyResult) {
            return base.Channel.ActivateKeyV2(key, out activateKeyResult);
        }
    }
}
