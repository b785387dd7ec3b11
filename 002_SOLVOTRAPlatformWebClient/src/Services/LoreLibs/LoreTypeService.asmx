<%@ WebService Language="C#" CodeBehind="LoreTypeService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.LoreLibs.LoreTypeService" %>
