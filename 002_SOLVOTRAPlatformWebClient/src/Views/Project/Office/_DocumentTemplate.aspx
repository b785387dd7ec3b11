<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_DocumentTemplate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.Office._DocumentTemplate" %>
<%@ Register Assembly="SOLVOTRA.OfficeControl" Namespace="SOLVOTRA.OfficeControl" TagPrefix="office" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>文档模版 Document template</title>
    <link rel="stylesheet" type="text/css" href="/Styles/solvotra.css" />
</head>
<body>
    <form id="form1" runat="server" class="ajax-container">
        <label>模版名称 Name <input type="text" id="txtTemplateName" runat="server" data-office-name="templateName" /></label>
        <p>日期 Date <span id="spnDate" runat="server"></span> &nbsp; 状态 State <span id="spnState" runat="server"></span></p>
        <office:Office ID="FramerControl1" runat="server" HandlerUrl="~/Services/Project/Office/_DocumentTemplateHandler.ashx" />
    </form>
</body>
</html>
