<%@ WebService Language="C#" CodeBehind="SecurityInfoService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.SecurityInfoService" %>
