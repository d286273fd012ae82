namespace BluetoothAdvertisingSoftwareWPF.ua.dp.valrilix {
    using System;
    using BluetoothAdvertisingSoftwareCommonLibrary.ua.dp.valrilix;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class LogServiceSoapClient : System.ServiceModel.ClientBase<LogServiceSoap>, LogServiceSoap {
        
        private BeginOperationDelegate onBeginClickBuyButtonDelegate;
        
        private EndOperationDelegate onEndClickBuyButtonDelegate;
        
        private System.Threading.SendOrPostCallback onClickBuyButtonCompletedDelegate;
        
        private BeginOperationDelegate onBeginClickProductDetailDelegate;
        
        private EndOperationDelegate onEndClickProductDetailDelegate;
        
        private System.Threading.SendOrPostCallback onClickProductDetailCompletedDelegate;
        
        private BeginOperationDelegate onBeginClickSimpleDelegate;
        
        private EndOperationDelegate onEndClickSimpleDelegate;
        
        private System.Threading.SendOrPostCallback onClickSimpleCompletedDelegate;
        
        private BeginOperationDelegate onBeginWSErrorReportDelegate;
        
        private EndOperationDelegate onEndWSErrorReportDelegate;
        
        private System.Threading.SendOrPostCallback onWSErrorReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginToolFeedBackDelegate;
        
        private EndOperationDelegate onEndToolFeedBackDelegate;
        
        private System.Threading.SendOrPostCallback onToolFeedBackCompletedDelegate;
        
        private BeginOperationDelegate onBeginProblemDelegate;
        
        private EndOperationDelegate onEndProblemDelegate;
        
        private System.Threading.SendOrPostCallback onProblemCompletedDelegate;
        
        private BeginOperationDelegate onBeginNewRevisionDelegate;
        
        private EndOperationDelegate onEndNewRevisionDelegate;
        
        private System.Threading.SendOrPostCallback onNewRevisionCompletedDelegate;
        
        private BeginOperationDelegate onBeginPhotoframeModelsDelegate;
        
        private EndOperationDelegate onEndPhotoframeModelsDelegate;
        
        private System.Threading.SendOrPostCallback onPhotoframeModelsCompletedDelegate;
        
        private BeginOperationDelegate onBeginNotifyListDelegate;
        
        private EndOperationDelegate onEndNotifyListDelegate;
        
        private System.Threading.SendOrPostCallback onNotifyListCompletedDelegate;
        
        public LogServiceSoapClient() {
        }
        
        public LogServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LogServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LogServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LogServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ClickBuyButtonCompletedEventArgs> ClickBuyButtonCompleted;
        
        public event System.EventHandler<ClickProductDetailCompletedEventArgs> ClickProductDetailCompleted;
        
        public event System.EventHandler<ClickSimpleCompletedEventArgs> ClickSimpleCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WSErrorReportCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ToolFeedBackCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ProblemCompleted;
        
        public event System.EventHandler<NewRevisionCompletedEventArgs> NewRevisionCompleted;
        
        public event System.EventHandler<PhotoframeModelsCompletedEventArgs> PhotoframeModelsCompleted;
        
        public event System.EventHandler<NotifyListCompletedEventArgs> NotifyListCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickBuyButtonResponse LogServiceSoap.ClickBuyButton(ClickBuyButtonRequest request) {
            return base.Channel.ClickBuyButton(request);
        }
        
        public string ClickBuyButton() {
            ClickBuyButtonRequest inValue = new ClickBuyButtonRequest();
            inValue.Body = new ClickBuyButtonRequestBody();
            ClickBuyButtonResponse retVal = ((LogServiceSoap)(this)).ClickBuyButton(inValue);
            return retVal.Body.ClickBuyButtonResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginClickBuyButton(ClickBuyButtonRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClickBuyButton(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClickBuyButton(System.AsyncCallback callback, object asyncState) {
            ClickBuyButtonRequest inValue = new ClickBuyButtonRequest();
            inValue.Body = new ClickBuyButtonRequestBody();
            return ((LogServiceSoap)(this)).BeginClickBuyButton(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickBuyButtonResponse LogServiceSoap.EndClickBuyButton(System.IAsyncResult result) {
            return base.Channel.EndClickBuyButton(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndClickBuyButton(System.IAsyncResult result) {
            ClickBuyButtonResponse retVal = ((LogServiceSoap)(this)).EndClickBuyButton(result);
            return retVal.Body.ClickBuyButtonResult;
        }
        
        private System.IAsyncResult OnBeginClickBuyButton(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginClickBuyButton(callback, asyncState);
        }
        
        private object[] OnEndClickBuyButton(System.IAsyncResult result) {
            string retVal = this.EndClickBuyButton(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClickBuyButtonCompleted(object state) {
            if ((this.ClickBuyButtonCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClickBuyButtonCompleted(this, new ClickBuyButtonCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClickBuyButtonAsync() {
            this.ClickBuyButtonAsync(null);
        }
        
        public void ClickBuyButtonAsync(object userState) {
            if ((this.onBeginClickBuyButtonDelegate == null)) {
                this.onBeginClickBuyButtonDelegate = new BeginOperationDelegate(this.OnBeginClickBuyButton);
            }
            if ((this.onEndClickBuyButtonDelegate == null)) {
                this.onEndClickBuyButtonDelegate = new EndOperationDelegate(this.OnEndClickBuyButton);
            }
            if ((this.onClickBuyButtonCompletedDelegate == null)) {
                this.onClickBuyButtonCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClickBuyButtonCompleted);
            }
            base.InvokeAsync(this.onBeginClickBuyButtonDelegate, null, this.onEndClickBuyButtonDelegate, this.onClickBuyButtonCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickProductDetailResponse LogServiceSoap.ClickProductDetail(ClickProductDetailRequest request) {
            return base.Channel.ClickProductDetail(request);
        }
        
        public string ClickProductDetail(int id) {
            ClickProductDetailRequest inValue = new ClickProductDetailRequest();
            inValue.Body = new ClickProductDetailRequestBody();
            inValue.Body.id = id;
            ClickProductDetailResponse retVal = ((LogServiceSoap)(this)).ClickProductDetail(inValue);
            return retVal.Body.ClickProductDetailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginClickProductDetail(ClickProductDetailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClickProductDetail(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClickProductDetail(int id, System.AsyncCallback callback, object asyncState) {
            ClickProductDetailRequest inValue = new ClickProductDetailRequest();
            inValue.Body = new ClickProductDetailRequestBody();
            inValue.Body.id = id;
            return ((LogServiceSoap)(this)).BeginClickProductDetail(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickProductDetailResponse LogServiceSoap.EndClickProductDetail(System.IAsyncResult result) {
            return base.Channel.EndClickProductDetail(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndClickProductDetail(System.IAsyncResult result) {
            ClickProductDetailResponse retVal = ((LogServiceSoap)(this)).EndClickProductDetail(result);
            return retVal.Body.ClickProductDetailResult;
        }
        
        private System.IAsyncResult OnBeginClickProductDetail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int id = ((int)(inValues[0]));
            return this.BeginClickProductDetail(id, callback, asyncState);
        }
        
        private object[] OnEndClickProductDetail(System.IAsyncResult result) {
            string retVal = this.EndClickProductDetail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClickProductDetailCompleted(object state) {
            if ((this.ClickProductDetailCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClickProductDetailCompleted(this, new ClickProductDetailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClickProductDetailAsync(int id) {
            this.ClickProductDetailAsync(id, null);
        }
        
        public void ClickProductDetailAsync(int id, object userState) {
            if ((this.onBeginClickProductDetailDelegate == null)) {
                this.onBeginClickProductDetailDelegate = new BeginOperationDelegate(this.OnBeginClickProductDetail);
            }
            if ((this.onEndClickProductDetailDelegate == null)) {
                this.onEndClickProductDetailDelegate = new EndOperationDelegate(this.OnEndClickProductDetail);
            }
            if ((this.onClickProductDetailCompletedDelegate == null)) {
                this.onClickProductDetailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClickProductDetailCompleted);
            }
            base.InvokeAsync(this.onBeginClickProductDetailDelegate, new object[] {
                        id}, this.onEndClickProductDetailDelegate, this.onClickProductDetailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickSimpleResponse LogServiceSoap.ClickSimple(ClickSimpleRequest request) {
            return base.Channel.ClickSimple(request);
        }
        
        public string ClickSimple(string txt) {
            ClickSimpleRequest inValue = new ClickSimpleRequest();
            inValue.Body = new ClickSimpleRequestBody();
            inValue.Body.txt = txt;
            ClickSimpleResponse retVal = ((LogServiceSoap)(this)).ClickSimple(inValue);
            return retVal.Body.ClickSimpleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginClickSimple(ClickSimpleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClickSimple(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClickSimple(string txt, System.AsyncCallback callback, object asyncState) {
            ClickSimpleRequest inValue = new ClickSimpleRequest();
            inValue.Body = new ClickSimpleRequestBody();
            inValue.Body.txt = txt;
            return ((LogServiceSoap)(this)).BeginClickSimple(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClickSimpleResponse LogServiceSoap.EndClickSimple(System.IAsyncResult result) {
            return base.Channel.EndClickSimple(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndClickSimple(System.IAsyncResult result) {
            ClickSimpleResponse retVal = ((LogServiceSoap)(this)).EndClickSimple(result);
            return retVal.Body.ClickSimpleResult;
        }
        
        private System.IAsyncResult OnBeginClickSimple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string txt = ((string)(inValues[0]));
            return this.BeginClickSimple(txt, callback, asyncState);
        }
        
        private object[] OnEndClickSimple(System.IAsyncResult result) {
            string retVal = this.EndClickSimple(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClickSimpleCompleted(object state) {
            if ((this.ClickSimpleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ClickSimpleCompleted(this, new ClickSimpleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClickSimpleAsync(string txt) {
            this.ClickSimpleAsync(txt, null);
        }
        
        public void ClickSimpleAsync(string txt, object userState) {
            if ((this.onBeginClickSimpleDelegate == null)) {
                this.onBeginClickSimpleDelegate = new BeginOperationDelegate(this.OnBeginClickSimple);
            }
            if ((this.onEndClickSimpleDelegate == null)) {
                this.onEndClickSimpleDelegate = new EndOperationDelegate(this.OnEndClickSimple);
            }
            if ((this.onClickSimpleCompletedDelegate == null)) {
                this.onClickSimpleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClickSimpleCompleted);
            }
            base.InvokeAsync(this.onBeginClickSimpleDelegate, new object[] {
                        txt}, this.onEndClickSimpleDelegate, this.onClickSimpleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WSErrorReportResponse LogServiceSoap.WSErrorReport(WSErrorReportRequest request) {
            return base.Channel.WSErrorReport(request);
        }
        
        public void WSErrorReport(string message, string source, string stackTrace) {
            WSErrorReportRequest inValue = new WSErrorReportRequest();
            inValue.Body = new WSErrorReportRequestBody();
            inValue.Body.message = message;
            inValue.Body.source = source;
            inValue.Body.stackTrace = stackTrace;
            WSErrorReportResponse retVal = ((LogServiceSoap)(this)).WSErrorReport(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginWSErrorReport(WSErrorReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWSErrorReport(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginWSErrorReport(string message, string source, string stackTrace, System.AsyncCallback callback, object asyncState) {
            WSErrorReportRequest inValue = new WSErrorReportRequest();
            inValue.Body = new WSErrorReportRequestBody();
            inValue.Body.message = message;
            inValue.Body.source = source;
            inValue.Body.stackTrace = stackTrace;
            return ((LogServiceSoap)(this)).BeginWSErrorReport(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WSErrorReportResponse LogServiceSoap.EndWSErrorReport(System.IAsyncResult result) {
            return base.Channel.EndWSErrorReport(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndWSErrorReport(System.IAsyncResult result) {
            WSErrorReportResponse retVal = ((LogServiceSoap)(this)).EndWSErrorReport(result);
        }
        
        private System.IAsyncResult OnBeginWSErrorReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string message = ((string)(inValues[0]));
            string source = ((string)(inValues[1]));
            string stackTrace = ((string)(inValues[2]));
            return this.BeginWSErrorReport(message, source, stackTrace, callback, asyncState);
        }
        
        private object[] OnEndWSErrorReport(System.IAsyncResult result) {
            this.EndWSErrorReport(result);
            return null;
        }
        
        private void OnWSErrorReportCompleted(object state) {
            if ((this.WSErrorReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.WSErrorReportCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WSErrorReportAsync(string message, string source, string stackTrace) {
            this.WSErrorReportAsync(message, source, stackTrace, null);
        }
        
        public void WSErrorReportAsync(string message, string source, string stackTrace, object userState) {
            if ((this.onBeginWSErrorReportDelegate == null)) {
                this.onBeginWSErrorReportDelegate = new BeginOperationDelegate(this.OnBeginWSErrorReport);
            }
            if ((this.onEndWSErrorReportDelegate == null)) {
                this.onEndWSErrorReportDelegate = new EndOperationDelegate(this.OnEndWSErrorReport);
            }
            if ((this.onWSErrorReportCompletedDelegate == null)) {
                this.onWSErrorReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWSErrorReportCompleted);
            }
            base.InvokeAsync(this.onBeginWSErrorReportDelegate, new object[] {
                        message,
                        source,
                        stackTrace}, this.onEndWSErrorReportDelegate, this.onWSErrorReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToolFeedBackResponse LogServiceSoap.ToolFeedBack(ToolFeedBackRequest request) {
            return base.Channel.ToolFeedBack(request);
        }
        
        public void ToolFeedBack(string name, string email, string type, string feedback) {
            ToolFeedBackRequest inValue = new ToolFeedBackRequest();
            inValue.Body = new ToolFeedBackRequestBody();
            inValue.Body.name = name;
            inValue.Body.email = email;
            inValue.Body.type = type;
            inValue.Body.feedback = feedback;
            ToolFeedBackResponse retVal = ((LogServiceSoap)(this)).ToolFeedBack(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginToolFeedBack(ToolFeedBackRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginToolFeedBack(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginToolFeedBack(string name, string email, string type, string feedback, System.AsyncCallback callback, object asyncState) {
            ToolFeedBackRequest inValue = new ToolFeedBackRequest();
            inValue.Body = new ToolFeedBackRequestBody();
            inValue.Body.name = name;
            inValue.Body.email = email;
            inValue.Body.type = type;
            inValue.Body.feedback = feedback;
            return ((LogServiceSoap)(this)).BeginToolFeedBack(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToolFeedBackResponse LogServiceSoap.EndToolFeedBack(System.IAsyncResult result) {
            return base.Channel.EndToolFeedBack(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndToolFeedBack(System.IAsyncResult result) {
            ToolFeedBackResponse retVal = ((LogServiceSoap)(this)).EndToolFeedBack(result);
        }
        
        private System.IAsyncResult OnBeginToolFeedBack(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            string email = ((string)(inValues[1]));
            string type = ((string)(inValues[2]));
            string feedback = ((string)(inValues[3]));
            return this.BeginToolFeedBack(name, email, type, feedback, callback, asyncState);
        }
        
        private object[] OnEndToolFeedBack(System.IAsyncResult result) {
            this.EndToolFeedBack(result);
            return null;
        }
        
        private void OnToolFeedBackCompleted(object state) {
            if ((this.ToolFeedBackCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ToolFeedBackCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ToolFeedBackAsync(string name, string email, string type, string feedback) {
            this.ToolFeedBackAsync(name, email, type, feedback, null);
        }
        
        public void ToolFeedBackAsync(string name, string email, string type, string feedback, object userState) {
            if ((this.onBeginToolFeedBackDelegate == null)) {
                this.onBeginToolFeedBackDelegate = new BeginOperationDelegate(this.OnBeginToolFeedBack);
            }
            if ((this.onEndToolFeedBackDelegate == null)) {
                this.onEndToolFeedBackDelegate = new EndOperationDelegate(this.OnEndToolFeedBack);
            }
            if ((this.onToolFeedBackCompletedDelegate == null)) {
                this.onToolFeedBackCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnToolFeedBackCompleted);
            }
            base.InvokeAsync(this.onBeginToolFeedBackDelegate, new object[] {
                        name,
                        email,
                        type,
                        feedback}, this.onEndToolFeedBackDelegate, this.onToolFeedBackCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProblemResponse LogServiceSoap.Problem(ProblemRequest request) {
            return base.Channel.Problem(request);
        }
        
        public void Problem(string type, string name, string email, string txt) {
            ProblemRequest inValue = new ProblemRequest();
            inValue.Body = new ProblemRequestBody();
            inValue.Body.type = type;
            inValue.Body.name = name;
            inValue.Body.email = email;
            inValue.Body.txt = txt;
            ProblemResponse retVal = ((LogServiceSoap)(this)).Problem(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginProblem(ProblemRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProblem(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProblem(string type, string name, string email, string txt, System.AsyncCallback callback, object asyncState) {
            ProblemRequest inValue = new ProblemRequest();
            inValue.Body = new ProblemRequestBody();
            inValue.Body.type = type;
            inValue.Body.name = name;
            inValue.Body.email = email;
            inValue.Body.txt = txt;
            return ((LogServiceSoap)(this)).BeginProblem(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProblemResponse LogServiceSoap.EndProblem(System.IAsyncResult result) {
            return base.Channel.EndProblem(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndProblem(System.IAsyncResult result) {
            ProblemResponse retVal = ((LogServiceSoap)(this)).EndProblem(result);
        }
        
        private System.IAsyncResult OnBeginProblem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string type = ((string)(inValues[0]));
            string name = ((string)(inValues[1]));
            string email = ((string)(inValues[2]));
            string txt = ((string)(inValues[3]));
            return this.BeginProblem(type, name, email, txt, callback, asyncState);
        }
        
        private object[] OnEndProblem(System.IAsyncResult result) {
            this.EndProblem(result);
            return null;
        }
        
        private void OnProblemCompleted(object state) {
            if ((this.ProblemCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ProblemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProblemAsync(string type, string name, string email, string txt) {
            this.ProblemAsync(type, name, email, txt, null);
        }
        
        public void ProblemAsync(string type, string name, string email, string txt, object userState) {
            if ((this.onBeginProblemDelegate == null)) {
                this.onBeginProblemDelegate = new BeginOperationDelegate(this.OnBeginProblem);
            }
            if ((this.onEndProblemDelegate == null)) {
                this.onEndProblemDelegate = new EndOperationDelegate(this.OnEndProblem);
            }
            if ((this.onProblemCompletedDelegate == null)) {
                this.onProblemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProblemCompleted);
            }
            base.InvokeAsync(this.onBeginProblemDelegate, new object[] {
                        type,
                        name,
                        email,
                        txt}, this.onEndProblemDelegate, this.onProblemCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NewRevisionResponse LogServiceSoap.NewRevision(NewRevisionRequest request) {
            return base.Channel.NewRevision(request);
        }
        
        public string NewRevision(int pMajor, int pMinor, int pBuild, int pRevision, int id_product) {
            NewRevisionRequest inValue = new NewRevisionRequest();
            inValue.Body = new NewRevisionRequestBody();
            inValue.Body.pMajor = pMajor;
            inValue.Body.pMinor = pMinor;
            inValue.Body.pBuild = pBuild;
            inValue.Body.pRevision = pRevision;
            inValue.Body.id_product = id_product;
            NewRevisionResponse retVal = ((LogServiceSoap)(this)).NewRevision(inValue);
            return retVal.Body.NewRevisionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginNewRevision(NewRevisionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRevision(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRevision(int pMajor, int pMinor, int pBuild, int pRevision, int id_product, System.AsyncCallback callback, object asyncState) {
            NewRevisionRequest inValue = new NewRevisionRequest();
            inValue.Body = new NewRevisionRequestBody();
            inValue.Body.pMajor = pMajor;
            inValue.Body.pMinor = pMinor;
            inValue.Body.pBuild = pBuild;
            inValue.Body.pRevision = pRevision;
            inValue.Body.id_product = id_product;
            return ((LogServiceSoap)(this)).BeginNewRevision(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NewRevisionResponse LogServiceSoap.EndNewRevision(System.IAsyncResult result) {
            return base.Channel.EndNewRevision(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndNewRevision(System.IAsyncResult result) {
            NewRevisionResponse retVal = ((LogServiceSoap)(this)).EndNewRevision(result);
            return retVal.Body.NewRevisionResult;
        }
        
        private System.IAsyncResult OnBeginNewRevision(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int pMajor = ((int)(inValues[0]));
            int pMinor = ((int)(inValues[1]));
            int pBuild = ((int)(inValues[2]));
            int pRevision = ((int)(inValues[3]));
            int id_product = ((int)(inValues[4]));
            return this.BeginNewRevision(pMajor, pMinor, pBuild, pRevision, id_product, callback, asyncState);
        }
        
        private object[] OnEndNewRevision(System.IAsyncResult result) {
            string retVal = this.EndNewRevision(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewRevisionCompleted(object state) {
            if ((this.NewRevisionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.NewRevisionCompleted(this, new NewRevisionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRevisionAsync(int pMajor, int pMinor, int pBuild, int pRevision, int id_product) {
            this.NewRevisionAsync(pMajor, pMinor, pBuild, pRevision, id_product, null);
        }
        
        public void NewRevisionAsync(int pMajor, int pMinor, int pBuild, int pRevision, int id_product, object userState) {
            if ((this.onBeginNewRevisionDelegate == null)) {
                this.onBeginNewRevisionDelegate = new BeginOperationDelegate(this.OnBeginNewRevision);
            }
            if ((this.onEndNewRevisionDelegate == null)) {
                this.onEndNewRevisionDelegate = new EndOperationDelegate(this.OnEndNewRevision);
            }
            if ((this.onNewRevisionCompletedDelegate == null)) {
                this.onNewRevisionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRevisionCompleted);
            }
            base.InvokeAsync(this.onBeginNewRevisionDelegate, new object[] {
                        pMajor,
                        pMinor,
                        pBuild,
                        pRevision,
                        id_product}, this.onEndNewRevisionDelegate, this.onNewRevisionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PhotoframeModelsResponse LogServiceSoap.PhotoframeModels(PhotoframeModelsRequest request) {
            return base.Channel.PhotoframeModels(request);
        }
        
        public PhotoframeModel[] PhotoframeModels() {
            PhotoframeModelsRequest inValue = new PhotoframeModelsRequest();
            inValue.Body = new PhotoframeModelsRequestBody();
            PhotoframeModelsResponse retVal = ((LogServiceSoap)(this)).PhotoframeModels(inValue);
            return retVal.Body.PhotoframeModelsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginPhotoframeModels(PhotoframeModelsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPhotoframeModels(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPhotoframeModels(System.AsyncCallback callback, object asyncState) {
            PhotoframeModelsRequest inValue = new PhotoframeModelsRequest();
            inValue.Body = new PhotoframeModelsRequestBody();
            return ((LogServiceSoap)(this)).BeginPhotoframeModels(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PhotoframeModelsResponse LogServiceSoap.EndPhotoframeModels(System.IAsyncResult result) {
            return base.Channel.EndPhotoframeModels(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PhotoframeModel[] EndPhotoframeModels(System.IAsyncResult result) {
            PhotoframeModelsResponse retVal = ((LogServiceSoap)(this)).EndPhotoframeModels(result);
            return retVal.Body.PhotoframeModelsResult;
        }
        
        private System.IAsyncResult OnBeginPhotoframeModels(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginPhotoframeModels(callback, asyncState);
        }
        
        private object[] OnEndPhotoframeModels(System.IAsyncResult result) {
            PhotoframeModel[] retVal = this.EndPhotoframeModels(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPhotoframeModelsCompleted(object state) {
            if ((this.PhotoframeModelsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PhotoframeModelsCompleted(this, new PhotoframeModelsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PhotoframeModelsAsync() {
            this.PhotoframeModelsAsync(null);
        }
        
        public void PhotoframeModelsAsync(object userState) {
            if ((this.onBeginPhotoframeModelsDelegate == null)) {
                this.onBeginPhotoframeModelsDelegate = new BeginOperationDelegate(this.OnBeginPhotoframeModels);
            }
            if ((this.onEndPhotoframeModelsDelegate == null)) {
                this.onEndPhotoframeModelsDelegate = new EndOperationDelegate(this.OnEndPhotoframeModels);
            }
            if ((this.onPhotoframeModelsCompletedDelegate == null)) {
                this.onPhotoframeModelsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPhotoframeModelsCompleted);
            }
            base.InvokeAsync(this.onBeginPhotoframeModelsDelegate, null, this.onEndPhotoframeModelsDelegate, this.onPhotoframeModelsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NotifyListResponse LogServiceSoap.NotifyList(NotifyListRequest request) {
            return base.Channel.NotifyList(request);
        }
        
        public StatSimplePage[] NotifyList() {
            NotifyListRequest inValue = new NotifyListRequest();
            inValue.Body = new NotifyListRequestBody();
            NotifyListResponse retVal = ((LogServiceSoap)(this)).NotifyList(inValue);
            return retVal.Body.NotifyListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult LogServiceSoap.BeginNotifyList(NotifyListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNotifyList(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNotifyList(System.AsyncCallback callback, object asyncState) {
            NotifyListRequest inValue = new NotifyListRequest();
            inValue.Body = new NotifyListRequestBody();
            return ((LogServiceSoap)(this)).BeginNotifyList(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NotifyListResponse LogServiceSoap.EndNotifyList(System.IAsyncResult result) {
            return base.Channel.EndNotifyList(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public StatSimplePage[] EndNotifyList(System.IAsyncResult result) {
            NotifyListResponse retVal = ((LogServiceSoap)(this)).EndNotifyList(result);
            return retVal.Body.NotifyListResult;
        }
        
        private System.IAsyncResult OnBeginNotifyList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginNotifyList(callback, asyncState);
        }
        
        private object[] OnEndNotifyList(System.IAsyncResult result) {
            StatSimplePage[] retVal = this.EndNotifyList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNotifyListCompleted(object state) {
            if ((this.NotifyListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.NotifyListCompleted(this, new NotifyListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NotifyListAsync() {
            this.NotifyListAsync(null);
        }
        
        public void NotifyListAsync(object userState) {
            if ((this.onBeginNotifyListDelegate == null)) {
                this.onBeginNotifyListDelegate = new BeginOperationDelegate(this.OnBeginNotifyList);
            }
            if ((this.onEndNotifyListDelegate == null)) {
                this.onEndNotifyListDelegate = new EndOperationDelegate(this.OnEndNotifyList);
            }
            if ((this.onNotifyListCompletedDelegate == null)) {
                this.onNotifyListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNotifyListCompleted);
            }
            base.InvokeAsync(this.onBeginNotifyListDelegate, null, this.onEndNotifyListDelegate, this.onNotifyListCompletedDelegate, userState);
        }
    }
}
