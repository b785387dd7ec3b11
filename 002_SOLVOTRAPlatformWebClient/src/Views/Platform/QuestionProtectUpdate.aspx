<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="QuestionProtectUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.QuestionProtectUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            solvotra.callService('/Services/Platform/SecurityInfoService.asmx/GetCurrentUserSecurityInfo', {}, function (info) {
                solvotra.fillForm('#questions', { Question1: info.Question1, Question2: info.Question2, Question3: info.Question3 });
            });
            $('#btnSave').click(function () {
                var args = solvotra.collectForm('#questions');
                if (!args.Question1 || !args.Answer1) { $('#message').text('请至少填写第一个问题和答案 / The first question and answer are required'); return; }
                // False when the password is wrong.
                solvotra.callService('/Services/Platform/SecurityInfoService.asmx/CurrentUserSecurityInfoQuestionProtectUpdate', args, function (ok) {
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
    <div id="questions">
        <label>问题一 Question 1 <input name="Question1" size="40" /> 答案 Answer <input name="Answer1" /></label>
        <label>问题二 Question 2 <input name="Question2" size="40" /> 答案 Answer <input name="Answer2" /></label>
        <label>问题三 Question 3 <input name="Question3" size="40" /> 答案 Answer <input name="Answer3" /></label>
        <label>登录密码 Password <input type="password" name="CheckPwd" /></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
