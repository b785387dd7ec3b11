<%@ WebService Language="C#" CodeBehind="SubProjectSurtableService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectSurtableService" %>
