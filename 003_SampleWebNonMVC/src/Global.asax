<%@ Application Codebehind="Global.asax.cs" Inherits="Sample.Web.NonMVC.Global" Language="C#" %>
