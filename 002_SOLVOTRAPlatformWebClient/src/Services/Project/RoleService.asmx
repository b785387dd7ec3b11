<%@ WebService Language="C#" CodeBehind="RoleService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.RoleService" %>
