namespace BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ua.dp.valrilix.LogServiceSoap")]
    public interface LogServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ClickBuyButton", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickBuyButtonResponse ClickBuyButton(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickBuyButtonRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ClickBuyButton", ReplyAction="*")]
        System.IAsyncResult BeginClickBuyButton(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickBuyButtonRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickBuyButtonResponse EndClickBuyButton(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ClickProductDetail", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickProductDetailResponse ClickProductDetail(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickProductDetailRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ClickProductDetail", ReplyAction="*")]
        System.IAsyncResult BeginClickProductDetail(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickProductDetailRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickProductDetailResponse EndClickProductDetail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ClickSimple", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickSimpleResponse ClickSimple(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickSimpleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ClickSimple", ReplyAction="*")]
        System.IAsyncResult BeginClickSimple(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickSimpleRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ClickSimpleResponse EndClickSimple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WSErrorReport", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.WSErrorReportResponse WSErrorReport(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.WSErrorReportRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/WSErrorReport", ReplyAction="*")]
        System.IAsyncResult BeginWSErrorReport(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.WSErrorReportRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.WSErrorReportResponse EndWSErrorReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ToolFeedBack", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ToolFeedBackResponse ToolFeedBack(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ToolFeedBackRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ToolFeedBack", ReplyAction="*")]
        System.IAsyncResult BeginToolFeedBack(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ToolFeedBackRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ToolFeedBackResponse EndToolFeedBack(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Problem", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ProblemResponse Problem(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ProblemRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Problem", ReplyAction="*")]
        System.IAsyncResult BeginProblem(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ProblemRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.ProblemResponse EndProblem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/NewRevision", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NewRevisionResponse NewRevision(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NewRevisionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/NewRevision", ReplyAction="*")]
        System.IAsyncResult BeginNewRevision(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NewRevisionRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NewRevisionResponse EndNewRevision(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PhotoframeModels", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.PhotoframeModelsResponse PhotoframeModels(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.PhotoframeModelsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PhotoframeModels", ReplyAction="*")]
        System.IAsyncResult BeginPhotoframeModels(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.PhotoframeModelsRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.PhotoframeModelsResponse EndPhotoframeModels(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/NotifyList", ReplyAction="*")]
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NotifyListResponse NotifyList(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NotifyListRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/NotifyList", ReplyAction="*")]
        System.IAsyncResult BeginNotifyList(BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NotifyListRequest request, System.AsyncCallback callback, object asyncState);
        
        BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix.NotifyListResponse EndNotifyList(System.IAsyncResult result);
    }
}
