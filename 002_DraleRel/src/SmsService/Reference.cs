// The client of the CallTurk SMS service (contract in SmsService2Soap.cs) and its message
// contracts, as a generated service reference has them.
namespace DraleRel.SmsService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSms", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Header;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Number;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Message;
        
        public SendSmsRequest() {
        }
        
        public SendSmsRequest(string UserName, string Password, string Header, string Number, string Message) {
            this.UserName = UserName;
            this.Password = Password;
            this.Header = Header;
            this.Number = Number;
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSmsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int SendSmsResult;
        
        public SendSmsResponse() {
        }
        
        public SendSmsResponse(int SendSmsResult) {
            this.SendSmsResult = SendSmsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSmsOneToMany", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsOneToManyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Header;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string[] Numbers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Message;
        
        public SendSmsOneToManyRequest() {
        }
        
        public SendSmsOneToManyRequest(string UserName, string Password, string Header, string[] Numbers, string Message) {
            this.UserName = UserName;
            this.Password = Password;
            this.Header = Header;
            this.Numbers = Numbers;
            this.Message = Message;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSmsOneToManyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsOneToManyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int SendSmsOneToManyResult;
        
        public SendSmsOneToManyResponse() {
        }
        
        public SendSmsOneToManyResponse(int SendSmsOneToManyResult) {
            this.SendSmsOneToManyResult = SendSmsOneToManyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSmsOneToOne", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsOneToOneRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Header;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string[] Numbers;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string[] Messages;
        
        public SendSmsOneToOneRequest() {
        }
        
        public SendSmsOneToOneRequest(string UserName, string Password, string Header, string[] Numbers, string[] Messages) {
            this.UserName = UserName;
            this.Password = Password;
            this.Header = Header;
            this.Numbers = Numbers;
            this.Messages = Messages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendSmsOneToOneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendSmsOneToOneResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int SendSmsOneToOneResult;
        
        public SendSmsOneToOneResponse() {
        }
        
        public SendSmsOneToOneResponse(int SendSmsOneToOneResult) {
            this.SendSmsOneToOneResult = SendSmsOneToOneResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalance", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBalanceRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        public GetBalanceRequest() {
        }
        
        public GetBalanceRequest(string UserName, string Password) {
            this.UserName = UserName;
            this.Password = Password;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBalanceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetBalanceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int GetBalanceResult;
        
        public GetBalanceResponse() {
        }
        
        public GetBalanceResponse(int GetBalanceResult) {
            this.GetBalanceResult = GetBalanceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReport", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetReportRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int JobId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public long Number;
        
        public GetReportRequest() {
        }
        
        public GetReportRequest(string UserName, string Password, int JobId, long Number) {
            this.UserName = UserName;
            this.Password = Password;
            this.JobId = JobId;
            this.Number = Number;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string GetReportResult;
        
        public GetReportResponse() {
        }
        
        public GetReportResponse(string GetReportResult) {
            this.GetReportResult = GetReportResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface SmsService2SoapChannel : DraleRel.SmsService.SmsService2Soap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SmsService2SoapClient : System.ServiceModel.ClientBase<DraleRel.SmsService.SmsService2Soap>, DraleRel.SmsService.SmsService2Soap {
        
        public SmsService2SoapClient() {
        }
        
        public SmsService2SoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SmsService2SoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SmsService2SoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SmsService2SoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DraleRel.SmsService.SendSmsResponse DraleRel.SmsService.SmsService2Soap.SendSms(DraleRel.SmsService.SendSmsRequest request) {
            return base.Channel.SendSms(request);
        }
        
        public int SendSms(string UserName, string Password, string Header, string Number, string Message) {
            DraleRel.SmsService.SendSmsRequest inValue = new DraleRel.SmsService.SendSmsRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.Header = Header;
            inValue.Number = Number;
            inValue.Message = Message;
            DraleRel.SmsService.SendSmsResponse retVal = ((DraleRel.SmsService.SmsService2Soap)(this)).SendSms(inValue);
            return retVal.SendSmsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DraleRel.SmsService.SendSmsOneToManyResponse DraleRel.SmsService.SmsService2Soap.SendSmsOneToMany(DraleRel.SmsService.SendSmsOneToManyRequest request) {
            return base.Channel.SendSmsOneToMany(request);
        }
        
        public int SendSmsOneToMany(string UserName, string Password, string Header, string[] Numbers, string Message) {
            DraleRel.SmsService.SendSmsOneToManyRequest inValue = new DraleRel.SmsService.SendSmsOneToManyRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.Header = Header;
            inValue.Numbers = Numbers;
            inValue.Message = Message;
            DraleRel.SmsService.SendSmsOneToManyResponse retVal = ((DraleRel.SmsService.SmsService2Soap)(this)).SendSmsOneToMany(inValue);
            return retVal.SendSmsOneToManyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DraleRel.SmsService.SendSmsOneToOneResponse DraleRel.SmsService.SmsService2Soap.SendSmsOneToOne(DraleRel.SmsService.SendSmsOneToOneRequest request) {
            return base.Channel.SendSmsOneToOne(request);
        }
        
        public int SendSmsOneToOne(string UserName, string Password, string Header, string[] Numbers, string[] Messages) {
            DraleRel.SmsService.SendSmsOneToOneRequest inValue = new DraleRel.SmsService.SendSmsOneToOneRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.Header = Header;
            inValue.Numbers = Numbers;
            inValue.Messages = Messages;
            DraleRel.SmsService.SendSmsOneToOneResponse retVal = ((DraleRel.SmsService.SmsService2Soap)(this)).SendSmsOneToOne(inValue);
            return retVal.SendSmsOneToOneResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DraleRel.SmsService.GetBalanceResponse DraleRel.SmsService.SmsService2Soap.GetBalance(DraleRel.SmsService.GetBalanceRequest request) {
            return base.Channel.GetBalance(request);
        }
        
        public int GetBalance(string UserName, string Password) {
            DraleRel.SmsService.GetBalanceRequest inValue = new DraleRel.SmsService.GetBalanceRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            DraleRel.SmsService.GetBalanceResponse retVal = ((DraleRel.SmsService.SmsService2Soap)(this)).GetBalance(inValue);
            return retVal.GetBalanceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DraleRel.SmsService.GetReportResponse DraleRel.SmsService.SmsService2Soap.GetReport(DraleRel.SmsService.GetReportRequest request) {
            return base.Channel.GetReport(request);
        }
        
        public string GetReport(string UserName, string Password, int JobId, long Number) {
            DraleRel.SmsService.GetReportRequest inValue = new DraleRel.SmsService.GetReportRequest();
            inValue.UserName = UserName;
            inValue.Password = Password;
            inValue.JobId = JobId;
            inValue.Number = Number;
            DraleRel.SmsService.GetReportResponse retVal = ((DraleRel.SmsService.SmsService2Soap)(this)).GetReport(inValue);
            return retVal.GetReportResult;
        }
        
    }
}
