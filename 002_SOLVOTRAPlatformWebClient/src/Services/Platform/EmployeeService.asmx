<%@ WebService Language="C#" CodeBehind="EmployeeService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.EmployeeService" %>
