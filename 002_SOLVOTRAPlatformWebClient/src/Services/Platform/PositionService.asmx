<%@ WebService Language="C#" CodeBehind="PositionService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.PositionService" %>
