<%@ WebService Language="C#" CodeBehind="PortletsService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.PortletsService" %>
