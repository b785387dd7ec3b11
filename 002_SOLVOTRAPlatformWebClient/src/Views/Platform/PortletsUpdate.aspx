<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="PortletsUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PortletsUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/PortletsService.asmx/';
            var key = +solvotra.query('key');
            solvotra.callService('/Services/Platform/IconService.asmx/GetAllIcon', {}, function (icons) {
                $.each(icons || [], function (i, icon) { $('<option/>').val(icon.Key).text(icon.Name + ' ' + icon.Code).appendTo('#IconKey'); });
                solvotra.callService(svc + 'GetPortletsByKey', { Key: key }, function (portlet) { solvotra.fillForm('#portletForm', portlet); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#portletForm');
                if (!p.Title) { $('#message').text('请填写标题 / Title is required'); return; }
                // AjaxValidate answers the Key of a portlet with this title, or -1.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Title', Value: p.Title }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('标题已存在 / This title exists'); return; }
                    p.Key = key;
                    p.IconKey = +p.IconKey || 0;
                    p.Iniframe = p.Iniframe ? 1 : 0;
                    solvotra.callService(svc + 'UpdatePortlets', p, function (ok) {
                        if (ok) { location.href = 'PortletsManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'PortletsManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="portletForm">
        <label>标题 Title <input type="text" name="Title" /></label>
        <label>图标 Icon <select name="IconKey" id="IconKey"></select></label>
        <label>地址 Href <input type="text" name="Href" size="50" /></label>
        <label>高度 Height <input type="text" name="Height" /></label>
        <label><input type="checkbox" name="Iniframe" /> 在 iframe 中显示 In an iframe</label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
