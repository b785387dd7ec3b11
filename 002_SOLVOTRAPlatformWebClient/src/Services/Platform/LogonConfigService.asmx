<%@ WebService Language="C#" CodeBehind="LogonConfigService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.LogonConfigService" %>
