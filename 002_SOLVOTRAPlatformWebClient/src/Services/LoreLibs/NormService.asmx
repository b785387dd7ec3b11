<%@ WebService Language="C#" CodeBehind="NormService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.LoreLibs.NormService" %>
