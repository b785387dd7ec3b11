<%@ WebService Language="C#" CodeBehind="SubProjectReportService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectReportService" %>
