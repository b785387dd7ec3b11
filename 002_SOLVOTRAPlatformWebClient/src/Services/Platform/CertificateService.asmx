<%@ WebService Language="C#" CodeBehind="CertificateService.asmx.cs" Class="SOLVOTRA.Platform.WebClient.Services.Platform.CertificateService" %>
