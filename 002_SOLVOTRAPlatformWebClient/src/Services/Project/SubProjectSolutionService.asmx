<%@ WebService Language="C#" CodeBehind="SubProjectSolutionService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectSolutionService" %>
