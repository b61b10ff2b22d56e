namespace DXPAppServerRegistry.IDSService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTool", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetToolRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string ToolID;
        
        public GetToolRequest() {
        }
        
        public GetToolRequest(string APIVersion, string ToolID) {
            this.APIVersion = APIVersion;
            this.ToolID = ToolID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetToolResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetToolResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_Tool Tool;
        
        public GetToolResponse() {
        }
        
        public GetToolResponse(DXPAppServerRegistry.IDSService.IDS_Tool Tool) {
            this.Tool = Tool;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTools", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetToolsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string SpaceID;
        
        public GetToolsRequest() {
        }
        
        public GetToolsRequest(string APIVersion, string SpaceID) {
            this.APIVersion = APIVersion;
            this.SpaceID = SpaceID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetToolsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetToolsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_Tools Tools;
        
        public GetToolsResponse() {
        }
        
        public GetToolsResponse(DXPAppServerRegistry.IDSService.IDS_Tools Tools) {
            this.Tools = Tools;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserIDBySessionResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetUserIDBySessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserGUID;
        
        public GetUserIDBySessionResponse() {
        }
        
        public GetUserIDBySessionResponse(string UserGUID) {
            this.UserGUID = UserGUID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserSpaces", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetUserSpacesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        public GetUserSpacesRequest() {
        }
        
        public GetUserSpacesRequest(string APIVersion, string SessionID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserSpacesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetUserSpacesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_Spaces Spaces;
        
        public GetUserSpacesResponse() {
        }
        
        public GetUserSpacesResponse(DXPAppServerRegistry.IDSService.IDS_Spaces Spaces) {
            this.Spaces = Spaces;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_LoginResult LoginResult;
        
        public LoginResponse() {
        }
        
        public LoginResponse(DXPAppServerRegistry.IDSService.IDS_LoginResult LoginResult) {
            this.LoginResult = LoginResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Logout", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogoutRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        public LogoutRequest() {
        }
        
        public LogoutRequest(string APIVersion, string SessionID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutUser", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogoutUserRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserID;
        
        public LogoutUserRequest() {
        }
        
        public LogoutUserRequest(string APIVersion, string SessionID, string UserID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LogoutUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class LogoutUserResponse {
        
        public LogoutUserResponse() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryAccountDetails", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryAccountDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_AccountFilter Filter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BatchSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string RecordLocator;
        
        public QueryAccountDetailsRequest() {
        }
        
        public QueryAccountDetailsRequest(string APIVersion, string SessionID, DXPAppServerRegistry.IDSService.IDS_AccountFilter Filter, int BatchSize, string RecordLocator) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.Filter = Filter;
            this.BatchSize = BatchSize;
            this.RecordLocator = RecordLocator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryApplicationInstanceOwnerAccountID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryApplicationInstanceOwnerAccountIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AppInstanceID;
        
        public QueryApplicationInstanceOwnerAccountIDRequest() {
        }
        
        public QueryApplicationInstanceOwnerAccountIDRequest(string APIVersion, string AppInstanceID) {
            this.APIVersion = APIVersion;
            this.AppInstanceID = AppInstanceID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryApplicationInstances", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryApplicationInstancesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int BatchSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string RecordLocator;
        
        public QueryApplicationInstancesRequest() {
        }
        
        public QueryApplicationInstancesRequest(string APIVersion, string SessionID, int BatchSize, string RecordLocator) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.BatchSize = BatchSize;
            this.RecordLocator = RecordLocator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryApplicationInstancesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryApplicationInstancesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_QueryAppInstances QueryResult;

        public QueryApplicationInstancesResponse() {
        }
        
        public QueryApplicationInstancesResponse(DXPAppServerRegistry.IDSService.IDS_QueryAppInstances QueryResult) {
            this.QueryResult = QueryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryFullUserDetails", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryFullUserDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UserID;
        
        public QueryFullUserDetailsRequest() {
        }
        
        public QueryFullUserDetailsRequest(string APIVersion, string SessionID, string UserID) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.UserID = UserID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryFullUserDetailsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryFullUserDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_User UserDetails;
        
        public QueryFullUserDetailsResponse() {
        }
        
        public QueryFullUserDetailsResponse(DXPAppServerRegistry.IDSService.IDS_User UserDetails) {
            this.UserDetails = UserDetails;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryGroupDetails", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryGroupDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_GroupFilter Filter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BatchSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string RecordLocator;
        
        public QueryGroupDetailsRequest() {
        }
        
        public QueryGroupDetailsRequest(string APIVersion, string SessionID, DXPAppServerRegistry.IDSService.IDS_GroupFilter Filter, int BatchSize, string RecordLocator) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.Filter = Filter;
            this.BatchSize = BatchSize;
            this.RecordLocator = RecordLocator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryGroupDetailsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryGroupDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_QueryGroups QueryResult;
        
        public QueryGroupDetailsResponse() {
        }
        
        public QueryGroupDetailsResponse(DXPAppServerRegistry.IDSService.IDS_QueryGroups QueryResult) {
            this.QueryResult = QueryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryGroupMembershipDetails", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryGroupMembershipDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_GroupMembershipFilter Filter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BatchSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string RecordLocator;
        
        public QueryGroupMembershipDetailsRequest() {
        }
        
        public QueryGroupMembershipDetailsRequest(string APIVersion, string SessionID, DXPAppServerRegistry.IDSService.IDS_GroupMembershipFilter Filter, int BatchSize, string RecordLocator) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.Filter = Filter;
            this.BatchSize = BatchSize;
            this.RecordLocator = RecordLocator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryGroupMembershipDetailsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryGroupMembershipDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_QueryGroupMemberships QueryResult;
        
        public QueryGroupMembershipDetailsResponse() {
        }
        
        public QueryGroupMembershipDetailsResponse(DXPAppServerRegistry.IDSService.IDS_QueryGroupMemberships QueryResult) {
            this.QueryResult = QueryResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueryUsersDetails", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class QueryUsersDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public DXPAppServerRegistry.IDSService.IDS_UserFilter Filter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BatchSize;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string RecordLocator;
        
        public QueryUsersDetailsRequest() {
        }
        
        public QueryUsersDetailsRequest(string APIVersion, string SessionID, DXPAppServerRegistry.IDSService.IDS_UserFilter Filter, int BatchSize, string RecordLocator) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.Filter = Filter;
            this.BatchSize = BatchSize;
            this.RecordLocator = RecordLocator;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterApplicationInstance", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class RegisterApplicationInstanceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string APIVersion;
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="")]
        public string SessionID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string AppInstanceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string AppName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string URL;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string Description;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Parameters;
        
        public RegisterApplicationInstanceRequest() {
        }
        
        public RegisterApplicationInstanceRequest(string APIVersion, string SessionID, string AppInstanceID, string AppName, string URL, string Description, string Parameters) {
            this.APIVersion = APIVersion;
            this.SessionID = SessionID;
            this.AppInstanceID = AppInstanceID;
            this.AppName = AppName;
            this.URL = URL;
            this.Description = Description;
            this.Parameters = Parameters;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterApplicationInstanceResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class RegisterApplicationInstanceResponse {
        
        public RegisterApplicationInstanceResponse() {
        }
    }
}
