<%@ Application Codebehind="Global.asax.cs" Inherits="termProject.MvcApplication" Language="C#" %>
