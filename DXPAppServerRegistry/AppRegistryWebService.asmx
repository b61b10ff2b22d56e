<%@ WebService Language="C#" Class="DXPAppServerRegistry.Models.AppRegistryWebService" %>
