<%@ WebService Language="C#" CodeBehind="LoreService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.LoreLibs.LoreService" %>
