<%@ WebService Language="C#" CodeBehind="CompanyService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.CompanyService" %>
