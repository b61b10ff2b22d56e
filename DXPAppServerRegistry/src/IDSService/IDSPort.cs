namespace DXPAppServerRegistry.IDSService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IDSService.IDSPort")]
    public interface IDSPort {
        
        // CODEGEN: Generating message contract since the wrapper name (ActivateUserRequest) of message ActivateUserRequest 
        // does not match the default value (ActivateUser)
        [System.ServiceModel.OperationContractAttribute(Action="ActivateUser", ReplyAction="*")]
        ActivateUserResponse ActivateUser(ActivateUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddIDSEventRequest) of message AddIDSEventRequest 
        // does not match the default value (AddIDSEvent)
        [System.ServiceModel.OperationContractAttribute(Action="AddIDSEvent", ReplyAction="*")]
        AddIDSEventResponse AddIDSEvent(AddIDSEventRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddSpaceRequest) of message AddSpaceRequest 
        // does not match the default value (AddSpace)
        [System.ServiceModel.OperationContractAttribute(Action="AddSpace", ReplyAction="*")]
        AddSpaceResponse AddSpace(AddSpaceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddToolRequest) of message AddToolRequest 
        // does not match the default value (AddTool)
        [System.ServiceModel.OperationContractAttribute(Action="AddTool", ReplyAction="*")]
        AddToolResponse AddTool(AddToolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddUserRequest) of message AddUserRequest 
        // does not match the default value (AddUser)
        [System.ServiceModel.OperationContractAttribute(Action="AddUser", ReplyAction="*")]
        AddUserResponse AddUser(AddUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddUsersToGroupRequest) of message AddUsersToGroupRequest 
        // does not match the default value (AddUsersToGroup)
        [System.ServiceModel.OperationContractAttribute(Action="AddUsersToGroup", ReplyAction="*")]
        AddUsersToGroupResponse AddUsersToGroup(AddUsersToGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (AddUserToGroupsRequest) of message AddUserToGroupsRequest 
        // does not match the default value (AddUserToGroups)
        [System.ServiceModel.OperationContractAttribute(Action="AddUserToGroups", ReplyAction="*")]
        AddUserToGroupsResponse AddUserToGroups(AddUserToGroupsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateGroupRequest) of message CreateGroupRequest 
        // does not match the default value (CreateGroup)
        [System.ServiceModel.OperationContractAttribute(Action="CreateGroup", ReplyAction="*")]
        CreateGroupResponse CreateGroup(CreateGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateGroupInAccountRequest) of message CreateGroupInAccountRequest 
        // does not match the default value (CreateGroupInAccount)
        [System.ServiceModel.OperationContractAttribute(Action="CreateGroupInAccount", ReplyAction="*")]
        CreateGroupInAccountResponse CreateGroupInAccount(CreateGroupInAccountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateNewUserRequest) of message CreateNewUserRequest 
        // does not match the default value (CreateNewUser)
        [System.ServiceModel.OperationContractAttribute(Action="CreateNewUser", ReplyAction="*")]
        CreateNewUserResponse CreateNewUser(CreateNewUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeactivateUserRequest) of message DeactivateUserRequest 
        // does not match the default value (DeactivateUser)
        [System.ServiceModel.OperationContractAttribute(Action="DeactivateUser", ReplyAction="*")]
        DeactivateUserResponse DeactivateUser(DeactivateUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteGroupRequest) of message DeleteGroupRequest 
        // does not match the default value (DeleteGroup)
        [System.ServiceModel.OperationContractAttribute(Action="DeleteGroup", ReplyAction="*")]
        DeleteGroupResponse DeleteGroup(DeleteGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteUserRequest) of message DeleteUserRequest 
        // does not match the default value (DeleteUser)
        [System.ServiceModel.OperationContractAttribute(Action="DeleteUser", ReplyAction="*")]
        DeleteUserResponse DeleteUser(DeleteUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GainReputationPointsRequest) of message GainReputationPointsRequest 
        // does not match the default value (GainReputationPoints)
        [System.ServiceModel.OperationContractAttribute(Action="GainReputationPoints", ReplyAction="*")]
        GainReputationPointsResponse GainReputationPoints(GainReputationPointsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GainReputationPointsForUserRequest) of message GainReputationPointsForUserRequest 
        // does not match the default value (GainReputationPointsForUser)
        [System.ServiceModel.OperationContractAttribute(Action="GainReputationPointsForUser", ReplyAction="*")]
        GainReputationPointsForUserResponse GainReputationPointsForUser(GainReputationPointsForUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAccountInfoRequest) of message GetAccountInfoRequest 
        // does not match the default value (GetAccountInfo)
        [System.ServiceModel.OperationContractAttribute(Action="GetAccountInfo", ReplyAction="*")]
        GetAccountInfoResponse GetAccountInfo(GetAccountInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetLicensesInfoRequest) of message GetLicensesInfoRequest 
        // does not match the default value (GetLicensesInfo)
        [System.ServiceModel.OperationContractAttribute(Action="GetLicensesInfo", ReplyAction="*")]
        GetLicensesInfoResponse GetLicensesInfo(GetLicensesInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSessionInfoRequest) of message GetSessionInfoRequest 
        // does not match the default value (GetSessionInfo)
        [System.ServiceModel.OperationContractAttribute(Action="GetSessionInfo", ReplyAction="*")]
        GetSessionInfoResponse GetSessionInfo(GetSessionInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSpaceRequest) of message GetSpaceRequest 
        // does not match the default value (GetSpace)
        [System.ServiceModel.OperationContractAttribute(Action="GetSpace", ReplyAction="*")]
        GetSpaceResponse GetSpace(GetSpaceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSpaceByDomainRequest) of message GetSpaceByDomainRequest 
        // does not match the default value (GetSpaceByDomain)
        [System.ServiceModel.OperationContractAttribute(Action="GetSpaceByDomain", ReplyAction="*")]
        GetSpaceByDomainResponse GetSpaceByDomain(GetSpaceByDomainRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetToolRequest) of message GetToolRequest 
        // does not match the default value (GetTool)
        [System.ServiceModel.OperationContractAttribute(Action="GetTool", ReplyAction="*")]
        GetToolResponse GetTool(GetToolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetToolsRequest) of message GetToolsRequest 
        // does not match the default value (GetTools)
        [System.ServiceModel.OperationContractAttribute(Action="GetTools", ReplyAction="*")]
        GetToolsResponse GetTools(GetToolsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserIDBySessionRequest) of message GetUserIDBySessionRequest 
        // does not match the default value (GetUserIDBySession)
        [System.ServiceModel.OperationContractAttribute(Action="GetUserIDBySession", ReplyAction="*")]
        GetUserIDBySessionResponse GetUserIDBySession(GetUserIDBySessionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetUserInfoRequest) of message GetUserInfoRequest 
        // does not match the default value (GetUserInfo)
        [System.ServiceModel.OperationContractAttribute(Action="GetUserInfo", ReplyAction="*")]
        GetUserInfoResponse GetUserInfo(GetUserInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="GetUserSpaces", ReplyAction="*")]
        GetUserSpacesResponse GetUserSpaces(GetUserSpacesRequest request);
                
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest 
        // does not match the default value (Login)
        [System.ServiceModel.OperationContractAttribute(Action="Login", ReplyAction="*")]
        LoginResponse Login(LoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LogoutRequest) of message LogoutRequest 
        // does not match the default value (Logout)
        [System.ServiceModel.OperationContractAttribute(Action="Logout", ReplyAction="*")]
        LogoutResponse Logout(LogoutRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LogoutUserRequest) of message LogoutUserRequest 
        // does not match the default value (LogoutUser)
        [System.ServiceModel.OperationContractAttribute(Action="LogoutUser", ReplyAction="*")]
        LogoutUserResponse LogoutUser(LogoutUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryAccountDetailsRequest) of message QueryAccountDetailsRequest 
        // does not match the default value (QueryAccountDetails)
        [System.ServiceModel.OperationContractAttribute(Action="QueryAccountDetails", ReplyAction="*")]
        QueryAccountDetailsResponse QueryAccountDetails(QueryAccountDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryApplicationInstanceOwnerAccountIDRequest) of message QueryApplicationInstanceOwnerAccountIDRequest 
        // does not match the default value (QueryApplicationInstanceOwnerAccountID)
        [System.ServiceModel.OperationContractAttribute(Action="QueryApplicationInstanceOwnerAccountID", ReplyAction="*")]
        QueryApplicationInstanceOwnerAccountIDResponse QueryApplicationInstanceOwnerAccountID(QueryApplicationInstanceOwnerAccountIDRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryApplicationInstancesRequest) of message QueryApplicationInstancesRequest 
        // does not match the default value (QueryApplicationInstances)
        [System.ServiceModel.OperationContractAttribute(Action="QueryApplicationInstances", ReplyAction="*")]
        QueryApplicationInstancesResponse QueryApplicationInstances(QueryApplicationInstancesRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryFullUserDetailsRequest) of message QueryFullUserDetailsRequest 
        // does not match the default value (QueryFullUserDetails)
        [System.ServiceModel.OperationContractAttribute(Action="QueryFullUserDetails", ReplyAction="*")]
        QueryFullUserDetailsResponse QueryFullUserDetails(QueryFullUserDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryGroupDetailsRequest) of message QueryGroupDetailsRequest 
        // does not match the default value (QueryGroupDetails)
        [System.ServiceModel.OperationContractAttribute(Action="QueryGroupDetails", ReplyAction="*")]
        QueryGroupDetailsResponse QueryGroupDetails(QueryGroupDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryGroupMembershipDetailsRequest) of message QueryGroupMembershipDetailsRequest 
        // does not match the default value (QueryGroupMembershipDetails)
        [System.ServiceModel.OperationContractAttribute(Action="QueryGroupMembershipDetails", ReplyAction="*")]
        QueryGroupMembershipDetailsResponse QueryGroupMembershipDetails(QueryGroupMembershipDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (QueryUsersDetailsRequest) of message QueryUsersDetailsRequest 
        // does not match the default value (QueryUsersDetails)
        [System.ServiceModel.OperationContractAttribute(Action="QueryUsersDetails", ReplyAction="*")]
        QueryUsersDetailsResponse QueryUsersDetails(QueryUsersDetailsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RegisterApplicationInstanceRequest) of message RegisterApplicationInstanceRequest 
        // does not match the default value (RegisterApplicationInstance)
        [System.ServiceModel.OperationContractAttribute(Action="RegisterApplicationInstance", ReplyAction="*")]
        RegisterApplicationInstanceResponse RegisterApplicationInstance(RegisterApplicationInstanceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RemoveSpaceRequest) of message RemoveSpaceRequest 
        // does not match the default value (RemoveSpace)
        [System.ServiceModel.OperationContractAttribute(Action="RemoveSpace", ReplyAction="*")]
        RemoveSpaceResponse RemoveSpace(RemoveSpaceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RemoveToolRequest) of message RemoveToolRequest 
        // does not match the default value (RemoveTool)
        [System.ServiceModel.OperationContractAttribute(Action="RemoveTool", ReplyAction="*")]
        RemoveToolResponse RemoveTool(RemoveToolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RemoveUserFromGroupsRequest) of message RemoveUserFromGroupsRequest 
        // does not match the default value (RemoveUserFromGroups)
        [System.ServiceModel.OperationContractAttribute(Action="RemoveUserFromGroups", ReplyAction="*")]
        RemoveUserFromGroupsResponse RemoveUserFromGroups(RemoveUserFromGroupsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RemoveUsersFromGroupRequest) of message RemoveUsersFromGroupRequest 
        // does not match the default value (RemoveUsersFromGroup)
        [System.ServiceModel.OperationContractAttribute(Action="RemoveUsersFromGroup", ReplyAction="*")]
        RemoveUsersFromGroupResponse RemoveUsersFromGroup(RemoveUsersFromGroupRequest request);

        // CODEGEN: Generating message contract since the wrapper name (ResetPasswordRequest) of message ResetPasswordRequest 
        // does not match the default value (ResetPassword)
        [System.ServiceModel.OperationContractAttribute(Action="ResetPassword", ReplyAction="*")]
        ResetPasswordResponse ResetPassword(ResetPasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ResetPasswordFinalizeRequest) of message ResetPasswordFinalizeRequest 
        // does not match the default value (ResetPasswordFinalize)
        [System.ServiceModel.OperationContractAttribute(Action="ResetPasswordFinalize", ReplyAction="*")]
        ResetPasswordFinalizeResponse ResetPasswordFinalize(ResetPasswordFinalizeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SpendReputationPointsRequest) of message SpendReputationPointsRequest 
        // does not match the default value (SpendReputationPoints)
        [System.ServiceModel.OperationContractAttribute(Action="SpendReputationPoints", ReplyAction="*")]
        SpendReputationPointsResponse SpendReputationPoints(SpendReputationPointsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SpendReputationPointsForUserRequest) of message SpendReputationPointsForUserRequest 
        // does not match the default value (SpendReputationPointsForUser)
        [System.ServiceModel.OperationContractAttribute(Action="SpendReputationPointsForUser", ReplyAction="*")]
        SpendReputationPointsForUserResponse SpendReputationPointsForUser(SpendReputationPointsForUserRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (TestConnectionRequest) of message TestConnectionRequest 
        // does not match the default value (TestConnection)
        [System.ServiceModel.OperationContractAttribute(Action="TestConnection", ReplyAction="*")]
        TestConnectionResponse TestConnection(TestConnectionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UnregisterApplicationInstanceRequest) of message UnregisterApplicationInstanceRequest 
        // does not match the default value (UnregisterApplicationInstance)
        [System.ServiceModel.OperationContractAttribute(Action="UnregisterApplicationInstance", ReplyAction="*")]
        UnregisterApplicationInstanceResponse UnregisterApplicationInstance(UnregisterApplicationInstanceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateAccountRequest) of message UpdateAccountRequest 
        // does not match the default value (UpdateAccount)
        [System.ServiceModel.OperationContractAttribute(Action="UpdateAccount", ReplyAction="*")]
        UpdateAccountResponse UpdateAccount(UpdateAccountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateGroupRequest) of message UpdateGroupRequest 
        // does not match the default value (UpdateGroup)
        [System.ServiceModel.OperationContractAttribute(Action="UpdateGroup", ReplyAction="*")]
        UpdateGroupResponse UpdateGroup(UpdateGroupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdatePasswordRequest) of message UpdatePasswordRequest 
        // does not match the default value (UpdatePassword)
        [System.ServiceModel.OperationContractAttribute(Action="UpdatePassword", ReplyAction="*")]
        UpdatePasswordResponse UpdatePassword(UpdatePasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateSpaceRequest) of message UpdateSpaceRequest 
        // does not match the default value (UpdateSpace)
        [System.ServiceModel.OperationContractAttribute(Action="UpdateSpace", ReplyAction="*")]
        UpdateSpaceResponse UpdateSpace(UpdateSpaceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateToolRequest) of message UpdateToolRequest 
        // does not match the default value (UpdateTool)
        [System.ServiceModel.OperationContractAttribute(Action="UpdateTool", ReplyAction="*")]
        UpdateToolResponse UpdateTool(UpdateToolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateUserRequest) of message UpdateUserRequest 
        // does not match the default value (UpdateUser)
        [System.ServiceModel.OperationContractAttribute(Action="UpdateUser", ReplyAction="*")]
        UpdateUserResponse UpdateUser(UpdateUserRequest request);
    }
}
