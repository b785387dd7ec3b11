<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="SOLVOTRA.Platform.WebClient.Global" %>
