<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Document.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.Office._Document" %>
<%@ Register Assembly="SOLVOTRA.OfficeControl" Namespace="SOLVOTRA.OfficeControl" TagPrefix="office" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>文档 Document</title>
    <link rel="stylesheet" type="text/css" href="/Styles/solvotra.css" />
</head>
<body>
    <form id="form1" runat="server" class="ajax-container">
        <label>名称 Name <input type="text" id="txtTemplateName" runat="server" data-office-name="templateName" /></label>
        <p>日期 Date <span id="spnDate" runat="server"></span> &nbsp; 状态 State <span id="spnState" runat="server"></span></p>
        <office:Office ID="FramerControl1" runat="server" HandlerUrl="~/Services/Project/Office/_DocumentTemplateHandler.ashx" />
    </form>
</body>
</html>
