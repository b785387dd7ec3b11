<%@ WebService Language="C#" CodeBehind="LoginService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.LoginService" %>
