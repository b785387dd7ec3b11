<%@ WebService Language="C#" CodeBehind="LinkManService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.LinkManService" %>
