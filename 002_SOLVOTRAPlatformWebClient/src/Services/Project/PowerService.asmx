<%@ WebService Language="C#" CodeBehind="PowerService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.PowerService" %>
