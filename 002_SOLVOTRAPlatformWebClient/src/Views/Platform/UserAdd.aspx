<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="UserAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.UserAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/ComUserService.asmx/';
            function options(url, select) {
                return solvotra.callService(url, {}, function (items) {
                    $.each(items || [], function (i, item) { $('<option/>').val(item.Key).text(item.Name).appendTo(select); });
                });
            }
            $.when(options('/Services/Platform/RoleService.asmx/LoadComboBoxData', '#RoleKey'),
                options('/Services/Platform/UserGroupService.asmx/LoadTreeData', '#UserGroupKey'),
                options('/Services/Platform/DepartmentService.asmx/LoadTreeData', '#DepartmentKey')
            ).then(function () { var role = solvotra.query('roleKey'); if (role > 0) { $('#RoleKey').val(role); } });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#userForm');
                if (!p.LoginCode || !p.Name) { $('#message').text('请填写登录名和姓名 / Login code and name are required'); return; }
                // AjaxValidate answers the Key of a user with this login code, or -1.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'LoginCode', Value: p.LoginCode }, function (found) {
                    if (found !== -1) { $('#message').text('登录名已存在 / This login code exists'); return; }
                    $.each(['UserGroupKey', 'RoleKey', 'DepartmentKey'], function (i, k) { p[k] = +p[k] || 0; });
                    p.IsValid = p.IsValid ? 1 : 0;
                    p.IsLocked = p.IsLocked ? 1 : 0;
                    solvotra.callService(svc + 'AddUser', p, function (ok) {
                        if (ok) { location.href = 'RoleUserManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'RoleUserManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="userForm">
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>登录名 Login code <input type="text" name="LoginCode" /></label>
        <label>姓名 Name <input type="text" name="Name" /></label>
        <label>角色 Role <select name="RoleKey" id="RoleKey"></select></label>
        <label>用户组 User group <select name="UserGroupKey" id="UserGroupKey"><option value="0">(无 / none)</option></select></label>
        <label>部门 Department <select name="DepartmentKey" id="DepartmentKey"><option value="0">(无 / none)</option></select></label>
        <label><input type="checkbox" name="IsValid" checked="checked" /> 有效 Valid</label>
        <label><input type="checkbox" name="IsLocked" /> 锁定 Locked</label>
    </div>
    <p>初始密码为登录名。 The first password is the login code.</p>
    <div id="message" class="message"></div>
</asp:Content>
