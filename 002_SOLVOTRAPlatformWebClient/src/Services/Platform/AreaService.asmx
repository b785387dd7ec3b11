<%@ WebService Language="C#" CodeBehind="AreaService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.AreaService" %>
