<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="AccountSecurityInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.AccountSecurityInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // The logged-in user's security settings; each change opens its own form.
            solvotra.callService('/Services/Platform/SecurityInfoService.asmx/GetCurrentUserSecurityInfo', {}, function (info) {
                $('#pwdDate').text(info.PwdModifyDate || '');
                $('#idcard').text(info.IsSetIDcardProtect ? info.IDcard : '未设置 Not set');
                $('#email').text(info.IsSetEmailProtect ? info.Email : '未设置 Not set');
                $('#question').text(info.IsSetQuestionProtect ? '已设置 Set' : '未设置 Not set');
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <table>
        <tr><th>登录密码 Password</th><td>修改于 Changed <span id="pwdDate"></span></td>
            <td><a href="PasswordUpdate.aspx">修改 Change</a></td></tr>
        <tr><th>身份证 ID card</th><td id="idcard"></td>
            <td><a href="CheckPassword.aspx?action=IDcardUpdate">设置 Set</a> <a href="CheckPassword.aspx?action=IDcardDelete">删除 Delete</a></td></tr>
        <tr><th>安全邮箱 E-mail</th><td id="email"></td>
            <td><a href="EmailUpdate.aspx">设置 Set</a> <a href="CheckPassword.aspx?action=EmailDelete">删除 Delete</a></td></tr>
        <tr><th>密保问题 Security questions</th><td id="question"></td>
            <td><a href="QuestionProtectUpdate.aspx">设置 Set</a> <a href="CheckPassword.aspx?action=QuestionProtectDelete">清除 Clear</a></td></tr>
    </table>
</asp:Content>
