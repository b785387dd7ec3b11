<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LogonConfigUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.LogonConfigUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/LogonConfigService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.callService(svc + 'GetLogonConfigByID', { ID: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Key || !a.Name) { message('Code, Key, Name 必填 required'); return; }
                solvotra.callService(svc + 'ajaxUpdateValid', { Key: a.ID, DBField: 'Key', Value: a.Key }, function (valid) {
                    if (!valid) { message('Key 已存在 already used'); return; }
                    solvotra.callService(svc + 'UpdateLogonConfig', a, function (ok) {
                        if (ok) { location.href = 'LogonConfig.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='LogonConfig.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="ID" />
        <label>编码 Code * <input name="Code" /></label>
        <label>键 Key * <input name="Key" /></label>
        <label>值 Value <input name="Value" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
