<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="CertificateAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.CertificateAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/CertificateService.asmx/', empKey = +solvotra.query('empKey'), back = solvotra.query('back');
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#certificateForm');
                if (!p.Name || !p.GetDate) { $('#message').text('名称、获得日期必填 / Name and date are required'); return; }
                p.EmpKey = empKey;
                function save() {
                    solvotra.callService(svc + 'AddCertificate', p, function (ok) {
                        if (ok) { location.href = back; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                }
                // AjaxValidate answers the ID of a row with this name, or -1; a name this employee already has is refused.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: p.Name }, function (foundId) {
                    if (foundId === -1) { save(); return; }
                    solvotra.callService(svc + 'GetCertificateById', { Id: foundId }, function (found) {
                        if (found.EmpKey === empKey) { $('#message').text('该证书已存在 / This certificate exists'); } else { save(); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = back; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="certificateForm">
        <label>名称 Name * <input name="Name" size="40" /></label>
        <label>获得日期 GetDate * <input name="GetDate" placeholder="yyyy-mm-dd" /></label>
        <label>发证单位 IssuingUnit <input name="IssuingUnit" size="40" /></label>
        <label>说明 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
