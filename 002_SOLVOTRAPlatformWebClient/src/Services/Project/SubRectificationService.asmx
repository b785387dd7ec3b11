<%@ WebService Language="C#" CodeBehind="SubRectificationService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubRectificationService" %>
