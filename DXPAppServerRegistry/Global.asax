<%@ Application Inherits="DXPAppServerRegistry.WebApiApplication" Language="C#" %>
