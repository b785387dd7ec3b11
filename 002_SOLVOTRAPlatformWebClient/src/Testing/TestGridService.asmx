<%@ WebService Language="C#" CodeBehind="TestGridService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Testing.TestGridService" %>
