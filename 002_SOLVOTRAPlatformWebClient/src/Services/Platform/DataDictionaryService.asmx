<%@ WebService Language="C#" CodeBehind="DataDictionaryService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.DataDictionaryService" %>
