<%@ WebService Language="C#" CodeBehind="ContactService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.ContactService" %>
