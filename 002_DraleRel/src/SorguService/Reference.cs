// The client of the 118 directory lookup service (contract in ServiceSoap.cs), as a generated
// service reference has it.
namespace DraleRel.SorguService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ServiceSoapChannel : DraleRel.SorguService.ServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceSoapClient : System.ServiceModel.ClientBase<DraleRel.SorguService.ServiceSoap>, DraleRel.SorguService.ServiceSoap {
        
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string CheckNumber(string UserName, string Password, string Number, string Description) {
            return base.Channel.CheckNumber(UserName, Password, Number, Description);
        }
        
        public string CheckName(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Ops, string Description) {
            return base.Channel.CheckName(UserName, Password, FirstName, LastName, CityId, Type, Ops, Description);
        }
        
        public System.Data.DataTable CheckNumberDt(string UserName, string Password, string Number, bool ReQuery, string Description) {
            return base.Channel.CheckNumberDt(UserName, Password, Number, ReQuery, Description);
        }
        
        public System.Data.DataTable CheckNameDt(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Opsx, bool ReQuery, string Description) {
            return DraleRel.ServiceCall.WithoutSynchronizationContext(() => base.Channel.CheckNameDt(UserName, Password, FirstName, LastName, CityId, Type, Opsx, ReQuery, Description));
        }
        
        public int GetBalance(string UserName, string Password) {
            return base.Channel.GetBalance(UserName, Password);
        }
    }
}

namespace DraleRel {

    /// <summary>
    /// A SOAP call that the window thread makes and waits for. Under Mono such a call, made with the
    /// window thread's synchronization context, could wait forever on a busy machine; made with no
    /// context, it ends.
    /// </summary>
    internal static class ServiceCall {
        internal static T WithoutSynchronizationContext<T>(System.Func<T> call) {
            var context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                return call();
            }
            finally {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
