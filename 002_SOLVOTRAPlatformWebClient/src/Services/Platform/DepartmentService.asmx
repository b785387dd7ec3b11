<%@ WebService Language="C#" CodeBehind="DepartmentService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.DepartmentService" %>
