<%@ WebService Language="C#" CodeBehind="ExperienceService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.ExperienceService" %>
