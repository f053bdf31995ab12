<%@ Application Codebehind="Global.asax.cs" Inherits="API.MvcApplication" Language="C#" %>
