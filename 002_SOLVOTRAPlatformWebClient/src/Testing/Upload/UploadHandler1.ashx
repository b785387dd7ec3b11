<%@ WebHandler Language="C#" CodeBehind="UploadHandler1.ashx.cs" Class="SOLVOTRA.Platform.WebClient.Testing.Upload.UploadHandler1" %>
