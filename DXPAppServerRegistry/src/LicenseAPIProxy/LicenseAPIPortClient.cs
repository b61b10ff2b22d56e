namespace DXPAppServerRegistry.LicenseAPIProxy {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class LicenseAPIPortClient : System.ServiceModel.ClientBase<LicenseAPIPort> {
        
        public LicenseAPIPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string Login(string APIVersion, string ClientAddress, string UserName, string Password, out Result_Login WebResult) {
            LoginResponse retVal = base.Channel.Login(new LoginRequest(APIVersion, ClientAddress, UserName, Password));
            WebResult = retVal.WebResult;
            return retVal.Message;
        }
        
        public string ValidateSession(string APIVersion, string ClientAddress, string Handle, out bool Success) {
            ValidateSessionResponse retVal = base.Channel.ValidateSession(new ValidateSessionRequest(APIVersion, ClientAddress, Handle));
            Success = retVal.Success;
            return retVal.Message;
        }
        
        public string GetLIC_Licenses(string APIVersion, string ClientAddress, string Handle, System.DateTime ModifiedSince, string Fields, string Filter, out Result_GetLIC_Licenses WebResult) {
            GetLIC_LicensesResponse retVal = base.Channel.GetLIC_Licenses(new GetLIC_LicensesRequest(APIVersion, ClientAddress, Handle, ModifiedSince, Fields, Filter));
            WebResult = retVal.WebResult;
            return retVal.Message;
        }
    }
}
