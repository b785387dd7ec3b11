<%@ WebHandler Language="C#" CodeBehind="_DocumentTemplateHandler.cs" Class="SOLVOTRA.Platform.WebClient.Services.Project.Office._DocumentTemplateHandler" %>
