<%@ WebService Language="C#" CodeBehind="BusinessFollowService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.BusinessFollowService" %>
