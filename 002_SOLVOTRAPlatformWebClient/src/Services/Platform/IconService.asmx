<%@ WebService Language="C#" CodeBehind="IconService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.IconService" %>
