<%@ WebService Language="C#" CodeBehind="SubProjectWorkInstructionService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.SubProjectWorkInstructionService" %>
