<%@ WebService Language="C#" CodeBehind="InfoSystemService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Business.InfoSystemService" %>
