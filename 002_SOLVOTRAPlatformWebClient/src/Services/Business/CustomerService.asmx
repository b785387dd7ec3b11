<%@ WebService Language="C#" CodeBehind="CustomerService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.CustomerService" %>
