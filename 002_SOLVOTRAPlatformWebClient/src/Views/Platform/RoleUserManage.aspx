<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="RoleUserManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.RoleUserManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var roleSvc = '/Services/Platform/RoleService.asmx/', userSvc = '/Services/Platform/ComUserService.asmx/';
            function message(text) { $('#message').text(text); }
            function done(ok) { message(ok ? '已完成 / Done' : '操作失败 / Failed'); }
            function need(row) { if (!row) { message('请先选择一行 / Select a row first'); } return row; }
            var roleColumns = [{ field: 'Key', title: '编号' }, { field: 'Name', title: '角色' }, { field: 'ShortName', title: '简称' },
                { field: 'Code', title: '编码' }, { field: 'Summary', title: '描述' }];
            var roles = solvotra.pagedTable('#roles', roleSvc + 'LoadGridData', { orderby: 'Sort asc', name: '' }, roleColumns);
            // Users of the selected role (RoleKey -1 = all users).
            var users = solvotra.pagedTable('#users', userSvc + 'LoadGridDataOfRole', { orderby: 'Key asc', name: '', RoleKey: -1 }, [
                { field: 'Code', title: '编码' }, { field: 'LoginCode', title: '登录名' }, { field: 'Name', title: '姓名' },
                { field: 'IsValid', title: '有效' }, { field: 'IsLocked', title: '锁定' }]);
            function roleKey() { var row = roles.selected(); return row ? row.Key : -1; }
            function reloadUsers() { users.reload({ orderby: 'Key asc', name: $('#userName').val(), RoleKey: roleKey() }); }
            $('#roles').on('click', 'tr[data-row]', function () { message(''); $('#roleTitle').text(roles.selected().Name); reloadUsers(); });
            $('#btnRoleSearch').click(function () { roles.reload({ orderby: 'Sort asc', name: $('#roleName').val() }); });
            $('#btnRoleAdd').click(function () { location.href = 'RoleUpdate.aspx'; });
            $('#btnRoleUpdate').click(function () { if (need(roles.selected())) { location.href = 'RoleUpdate.aspx?key=' + roleKey(); } });
            $('#btnRoleDelete').click(function () {
                var row = need(roles.selected());
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(roleSvc + 'DeleteRole', { Key: row.Key }, function (ok) {
                        // A role that still has users is not deleted.
                        message(ok ? '已删除 / Deleted' : '角色下还有用户，不能删除 / The role still has users');
                        roles.reload();
                    });
                }
            });
            // Up/down swaps the Sort of the role and its neighbour on this page.
            $('#btnRoleUp, #btnRoleDown').click(function () {
                var row = need(roles.selected()), list = roles.rows(), other = row && list[list.indexOf(row) + (this.id === 'btnRoleUp' ? -1 : 1)];
                if (other) { solvotra.callService(roleSvc + 'MoveNode', { Target: other.Key, Sourse: row.Key }, function () { roles.reload(); }); }
            });
            $('#btnUserSearch').click(reloadUsers);
            $('#btnUserAdd').click(function () { location.href = 'UserAdd.aspx?roleKey=' + roleKey(); });
            $('#btnUserUpdate').click(function () { var row = need(users.selected()); if (row) { location.href = 'UserUpdate.aspx?key=' + row.Key; } });
            $('#btnUserDelete').click(function () {
                var row = need(users.selected());
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(userSvc + 'DeleteUser', { Keys: String(row.Key) }, function (ok) { done(ok); reloadUsers(); });
                }
            });
            $('#btnResetPassword').click(function () {
                var row = need(users.selected());
                // The password is reset to the login code.
                if (row && confirm('重置 ' + row.Name + ' 的密码为登录名? / Reset the password to the login code?')) {
                    // It answers the JSON text "true" or "false".
                    solvotra.callService(userSvc + 'ResetUserPassword', { Key: row.Key }, function (ok) { done(ok === 'true'); });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <fieldset>
        <legend>角色 Roles</legend>
        <div class="toolbar">
            <input type="text" id="roleName" placeholder="名称 Name" /> <button type="button" id="btnRoleSearch">查询 Search</button>
            <button type="button" id="btnRoleAdd">新增 Add</button>
            <button type="button" id="btnRoleUpdate">修改 Update</button>
            <button type="button" id="btnRoleDelete">删除 Delete</button>
            <button type="button" id="btnRoleUp">上移 Up</button>
            <button type="button" id="btnRoleDown">下移 Down</button>
        </div>
        <table id="roles"></table>
    </fieldset>
    <fieldset>
        <legend>用户 Users: <span id="roleTitle">(全部 / all)</span></legend>
        <div class="toolbar">
            <input type="text" id="userName" placeholder="姓名 Name" /> <button type="button" id="btnUserSearch">查询 Search</button>
            <button type="button" id="btnUserAdd">新增 Add</button>
            <button type="button" id="btnUserUpdate">修改 Update</button>
            <button type="button" id="btnUserDelete">删除 Delete</button>
            <button type="button" id="btnResetPassword">重置密码 Reset password</button>
        </div>
        <table id="users"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
