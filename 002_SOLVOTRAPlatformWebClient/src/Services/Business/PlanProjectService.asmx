<%@ WebService Language="C#" CodeBehind="PlanProjectService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.PlanProjectService" %>
