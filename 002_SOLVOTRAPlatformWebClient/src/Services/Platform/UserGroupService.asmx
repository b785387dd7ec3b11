<%@ WebService Language="C#" CodeBehind="UserGroupService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.UserGroupService" %>
