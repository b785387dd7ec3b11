<%@ WebService Language="C#" CodeBehind="ContractService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.ContractService" %>
