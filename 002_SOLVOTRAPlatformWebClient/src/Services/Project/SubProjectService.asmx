<%@ WebService Language="C#" CodeBehind="SubProjectService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectService" %>
