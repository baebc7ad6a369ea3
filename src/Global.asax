<%@ Application Codebehind="Global.asax.cs" Inherits="MySite.Global" Language="C#" %>
