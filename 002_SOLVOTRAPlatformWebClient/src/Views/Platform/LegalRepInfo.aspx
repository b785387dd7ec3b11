<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LegalRepInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.LegalRepInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/CompanyService.asmx/';
        $(function () {
            solvotra.callService(svc + 'GetLegalRep', {}, function (x) { solvotra.fillForm('#legalRep', x); });
            $('#legalRep .save').click(function () {
                var a = solvotra.collectForm('#legalRep'), $msg = $('#legalRep .message');
                if (!a.Name) { $msg.text('Name 必填 required'); return; }
                solvotra.callService(svc + 'UpdateLegalRep', a, function (ok) { $msg.text(ok ? '已保存 Saved' : '保存失败 Not saved'); },
                    function (m) { $msg.text(m); });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3>法人代表信息 Legal representative</h3>
    <div id="legalRep">
        <label>姓名 Name * <input name="Name" /></label>
        <label>职务 Post <input name="Post" /></label>
        <label>授权机构 AuthorizeOrgan <input name="AuthorizeOrgan" /></label>
        <label>证件类型 CretifType <input name="CretifType" value="0" /></label>
        <label>证件号码 CretifCode <input name="CretifCode" /></label>
        <label>电话 Tel <input name="Tel" /></label>
        <label>移动电话 Phone <input name="Phone" /></label>
        <label>电子邮件 Email <input name="Email" /></label>
        <label>地址 Address <input name="Address" /></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
        <button type="button" class="save">保存</button>
        <div class="message"></div>
    </div>
</asp:Content>
