<%@ WebService Language="C#" CodeBehind="TenderInfoService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.TenderInfoService" %>
