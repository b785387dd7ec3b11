<%@ WebService Language="C#" CodeBehind="DocumentService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.DocumentService" %>
