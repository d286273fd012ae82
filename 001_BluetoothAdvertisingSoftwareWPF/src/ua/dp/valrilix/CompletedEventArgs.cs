// The completion arguments that LogServiceSoapClient raises, in the style of generated service code.
namespace BluetoothAdvertisingSoftwareWPF.ua.dp.valrilix {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClickBuyButtonCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public ClickBuyButtonCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClickProductDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public ClickProductDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ClickSimpleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public ClickSimpleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NewRevisionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public NewRevisionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class PhotoframeModelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public PhotoframeModelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class NotifyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        public NotifyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
