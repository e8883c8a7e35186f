<%@ Application Codebehind="Global.asax.cs" Inherits="NorvoFen.Mobile.Server.MvcApplication" Language="C#" %>
