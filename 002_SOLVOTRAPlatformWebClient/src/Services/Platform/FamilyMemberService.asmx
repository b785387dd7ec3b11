<%@ WebService Language="C#" CodeBehind="FamilyMemberService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.FamilyMemberService" %>
