<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="EmailUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.EmailUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            $('#btnSave').click(function () {
                var args = { NewEmail: $('#NewEmail').val(), CheckPwd: $('#CheckPwd').val() };
                if (!args.NewEmail) { $('#message').text('请填写邮箱 / E-mail is required'); return; }
                // False when the password is wrong.
                solvotra.callService('/Services/Platform/SecurityInfoService.asmx/CurrentUserSecurityInfoEmailUpdate', args, function (ok) {
                    if (ok) { location.href = 'AccountSecurityInfo.aspx'; } else { $('#message').text('密码错误 / Wrong password'); }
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
    <label>安全邮箱 E-mail <input type="text" id="NewEmail" size="40" /></label>
    <label>登录密码 Password <input type="password" id="CheckPwd" /></label>
    <div id="message" class="message"></div>
</asp:Content>
