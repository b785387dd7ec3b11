<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPortlet.Master" AutoEventWireup="true" CodeBehind="WorkSpacePersonalInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.WorkSpacePersonalInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // The current user with the employee record bound to it (name, code, phone, e-mail, photo).
            solvotra.callService('/Services/Platform/LoginService.asmx/CurrentUser', {}, function (user) {
                $('#userName').text(user.Name);
                $('#roleName').text(user.RoleName || '');
                solvotra.callService('/Services/Platform/EmployeeService.asmx/GetEmployeeByUserKey', { UserKey: user.Key }, function (e) {
                    $('#empCode').text(e.Code || '');
                    $('#empPhone').text(e.Phone || '');
                    $('#empEmail').text(e.Email || '');
                    if (e.PhotoKey > 0) { $('#photo').attr('src', '/Services/Platform/EmployeeService.asmx/LoadPhoto?PhotoKey=' + e.PhotoKey).show(); }
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <img id="photo" alt="照片 Photo" style="float:right;max-width:80px;display:none" />
    <div><b id="userName"></b> <span id="roleName"></span></div>
    <div>工号 Code: <span id="empCode"></span></div>
    <div>手机 Phone: <span id="empPhone"></span></div>
    <div>邮箱 Email: <span id="empEmail"></span></div>
</asp:Content>
