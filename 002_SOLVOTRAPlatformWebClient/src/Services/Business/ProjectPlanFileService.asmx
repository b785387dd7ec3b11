<%@ WebService Language="C#" CodeBehind="ProjectPlanFileService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.ProjectPlanFileService" %>
