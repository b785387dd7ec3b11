<%@ WebService Language="C#" CodeBehind="SubProjectRoleMappingService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectRoleMappingService" %>
