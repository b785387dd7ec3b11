<%@ WebService Language="C#" CodeBehind="ComUserService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.UserService" %>
