<%@ WebService Language="C#" CodeBehind="MenuService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.MenuService" %>
