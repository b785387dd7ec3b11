<%@ WebService Language="C#" CodeBehind="BugService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.BugService" %>
