<%@ WebService Language="C#" CodeBehind="LoreFieldService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.LoreLibs.LoreFieldService" %>
