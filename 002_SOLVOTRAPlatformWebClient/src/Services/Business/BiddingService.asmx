<%@ WebService Language="C#" CodeBehind="BiddingService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.BiddingService" %>
