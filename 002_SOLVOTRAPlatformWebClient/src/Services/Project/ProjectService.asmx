<%@ WebService Language="C#" CodeBehind="ProjectService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.ProjectService" %>
