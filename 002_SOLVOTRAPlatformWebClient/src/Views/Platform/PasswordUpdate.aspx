<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="PasswordUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PasswordUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            $('#btnSave').click(function () {
                var args = { OldPwd: $('#OldPwd').val(), NewPwd: $('#NewPwd').val() };
                if (!args.NewPwd) { $('#message').text('请填写新密码 / New password is required'); return; }
                if (args.NewPwd !== $('#NewPwd2').val()) { $('#message').text('两次输入的新密码不同 / The new passwords differ'); return; }
                // False when the old password is wrong.
                solvotra.callService('/Services/Platform/SecurityInfoService.asmx/CurrentUserPasswordUpdate', args, function (ok) {
                    if (ok) { location.href = 'AccountSecurityInfo.aspx'; } else { $('#message').text('原密码错误 / Wrong old password'); }
                });
            });
            $('#btnBack').click(function () { location.href = 'AccountSecurityInfo.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <label>原密码 Old password <input type="password" id="OldPwd" /></label>
    <label>新密码 New password <input type="password" id="NewPwd" /></label>
    <label>确认新密码 Repeat <input type="password" id="NewPwd2" /></label>
    <div id="message" class="message"></div>
</asp:Content>
