<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SubProjectPropertyUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectPropertyUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubProjectReportService.asmx/', key = +solvotra.query('key'), add = /PropertyAdd/.test(location.pathname);
            // Add: key is the sub-project and system the asset belongs to; update: key is the asset.
            var owner = add ? { SubProjectKey: key, SystemKey: +solvotra.query('system') } : null;
            if (!add) {
                solvotra.callService(svc + 'GetPropertyByKey', { Key: key }, function (p) { owner = p; solvotra.fillForm('#form', p); });
            }
            function back() { location.href = 'SubProjectReport.aspx?key=' + owner.SubProjectKey + '&system=' + owner.SystemKey; }
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#form');
                // Ratings are numbers (blank is 0), kept to one decimal.
                if ($.grep([p.ImportanceC, p.ImportanceI, p.ImportanceA], function (v) { return v !== '' && isNaN(+v); }).length) { $('#message').text('C/I/A 须为数字 / C, I and A are numbers'); return; }
                if (add) { p.SubProjectKey = owner.SubProjectKey; p.SystemKey = owner.SystemKey; } else { p.Key = key; }
                solvotra.callService(svc + (add ? 'AddProperty' : 'UpdateProperty'), p, function (ok) {
                    if (ok) { back(); } else { $('#message').text(add ? '未保存：请填写资产名称 / Not saved: the name is required' : '保存失败 / Not saved'); }
                });
            });
            $('#btnBack').click(back);
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button> <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>资产名称 Name <input type="text" name="Name" /></label>
        <label>机密性 C <input type="text" name="ImportanceC" /></label>
        <label>完整性 I <input type="text" name="ImportanceI" /></label>
        <label>可用性 A <input type="text" name="ImportanceA" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
