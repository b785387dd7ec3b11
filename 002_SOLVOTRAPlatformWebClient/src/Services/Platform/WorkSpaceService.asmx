<%@ WebService Language="C#" CodeBehind="WorkSpaceService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.WorkSpaceService" %>
