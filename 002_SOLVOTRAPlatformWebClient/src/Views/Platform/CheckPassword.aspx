<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="CheckPassword.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.CheckPassword" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // Asks the password for a change that needs it: ?action= names the CurrentUserSecurityInfo<action> method.
            var titles = { IDcardUpdate: '设置身份证 Set ID card', IDcardDelete: '删除身份证 Delete ID card', EmailDelete: '删除安全邮箱 Delete e-mail', QuestionProtectDelete: '清除密保问题 Clear security questions' };
            var action = solvotra.query('action');
            if (!titles[action]) { location.href = 'AccountSecurityInfo.aspx'; return; }
            $('#title').text(titles[action]);
            $('#idcardField').toggle(action === 'IDcardUpdate');
            $('#btnOk').click(function () {
                var args = { CheckPwd: $('#CheckPwd').val() };
                if (action === 'IDcardUpdate') {
                    args.NewIDcard = $('#NewIDcard').val();
                    if (!args.NewIDcard) { $('#message').text('请填写身份证号 / ID card number is required'); return; }
                }
                solvotra.callService('/Services/Platform/SecurityInfoService.asmx/CurrentUserSecurityInfo' + action, args, function (ok) {
                    if (ok) { location.href = 'AccountSecurityInfo.aspx'; } else { $('#message').text('密码错误 / Wrong password'); }
                });
            });
            $('#btnBack').click(function () { location.href = 'AccountSecurityInfo.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnOk">确定 OK</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3 id="title"></h3>
    <label id="idcardField">身份证号 ID card <input type="text" id="NewIDcard" /></label>
    <label>登录密码 Password <input type="password" id="CheckPwd" /></label>
    <div id="message" class="message"></div>
</asp:Content>
