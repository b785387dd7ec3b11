<%@ Page Title="登录 Login" Language="C#" MasterPageFile="~/ValidateLoginStatus.Master" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Login" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // LoginService.Login answers a VerifyLoginResult number; 0 is success.
            var messages = {
                1: '账号或密码错误 / Wrong login code or password',
                2: '验证码错误 / Wrong verification code',
                5: '账号已失效 / Account is not valid',
                6: '账号已锁定 / Account is locked'
            };
            function newCode() {
                $('#verifyImage').attr('src', '/Services/Platform/VerifyCode.aspx?t=' + new Date().getTime());
                $('#verifyCode').val('');
            }
            $('#verifyImage').click(newCode);
            $('form').on('submit', function (e) {
                e.preventDefault();
                var args = { loginCode: $('#loginCode').val(), password: $('#password').val(), verifyCode: $('#verifyCode').val() };
                solvotra.callService('/Services/Platform/LoginService.asmx/Login', args, function (result) {
                    if (result === 0) {
                        window.location.href = '/MainForm.aspx';
                        return;
                    }
                    $('#message').text(messages[result] || ('登录失败 / Login failed (' + result + ')'));
                    newCode();
                }, function (error) { $('#message').text(error); });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="login">
        <h2>SOLVOTRA 平台登录</h2>
        <label>账号 Login code <input type="text" id="loginCode" autocomplete="username" /></label>
        <label>密码 Password <input type="password" id="password" autocomplete="current-password" /></label>
        <label>验证码 Code <input type="text" id="verifyCode" size="4" autocomplete="off" />
            <img id="verifyImage" src="/Services/Platform/VerifyCode.aspx" alt="验证码" title="换一张 / new code" /></label>
        <button type="submit" id="btnLogin">登录 Login</button>
        <div id="message" class="message"></div>
    </div>
</asp:Content>
