<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="UserBaseInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.UserBaseInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // The logged-in user's account, and the photo of the employee record bound to it.
            solvotra.callService('/Services/Platform/LoginService.asmx/CurrentUser', {}, function (user) {
                $.each(user || {}, function (name, value) { $('#user [data-field="' + name + '"]').text(value === true ? '是' : value === false ? '否' : value); });
                solvotra.callService('/Services/Platform/EmployeeService.asmx/GetEmployeeByUserKey', { UserKey: user.Key }, function (e) {
                    if (e.PhotoKey > 0) { $('#photo').attr('src', '/Services/Platform/EmployeeService.asmx/LoadPhoto?PhotoKey=' + e.PhotoKey).show(); }
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <img id="photo" alt="照片 Photo" style="max-width:120px;display:none" />
    <table id="user">
        <tr><th>用户编码 Code</th><td data-field="Code"></td></tr>
        <tr><th>登录账号 Login code</th><td data-field="LoginCode"></td></tr>
        <tr><th>姓名 Name</th><td data-field="Name"></td></tr>
        <tr><th>角色 Role</th><td data-field="RoleName"></td></tr>
        <tr><th>有效 Valid</th><td data-field="IsValid"></td></tr>
        <tr><th>锁定 Locked</th><td data-field="IsLocked"></td></tr>
        <tr><th>最近登录 Last login</th><td data-field="LoginDate"></td></tr>
    </table>
    <p><a href="PersonalBaseInfo.aspx">个人基本信息 Personal info</a> | <a href="AccountSecurityInfo.aspx">账户安全 Account security</a></p>
</asp:Content>
