<%@ WebService Language="C#" CodeBehind="PartitionService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.PartitionService" %>
