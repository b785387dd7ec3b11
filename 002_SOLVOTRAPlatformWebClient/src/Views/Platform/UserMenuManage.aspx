<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="UserMenuManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.UserMenuManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/MenuService.asmx/', users = {};
            // The user's shortcuts are chosen among the pages of the user's role.
            function loadUser() {
                var user = users[$('#user').val()];
                $('#message').text('');
                $('#shortcuts').empty();
                if (!user) { return; }
                solvotra.callService(svc + 'GetMenuByRoleKey', { RoleKey: user.RoleKey }, function (menus) {
                    $.each(menus || [], function (i, m) {
                        if (m.NavigateUrl) {
                            $('<label/>').append($('<input type="checkbox"/>').val(m.Key), ' ', document.createTextNode(m.Name)).appendTo('#shortcuts');
                        }
                    });
                    solvotra.callService(svc + 'GetShortcutUserMenuByUserKey', { UserKey: user.Key }, function (data) {
                        $.each((data && data.rows) || [], function (i, s) { $('#shortcuts input[value="' + s.MenuKey + '"]').prop('checked', true); });
                    });
                });
            }
            solvotra.callService('/Services/Platform/ComUserService.asmx/GetAllUser', {}, function (list) {
                $.each(list || [], function (i, u) {
                    users[u.Key] = u;
                    $('<option/>').val(u.Key).text(u.Name + ' (' + u.LoginCode + ')').appendTo('#user');
                });
                solvotra.callService('/Services/Platform/LoginService.asmx/CurrentUserKey', {}, function (key) {
                    if (users[key]) { $('#user').val(key); }
                    loadUser();
                });
            });
            $('#user').change(loadUser);
            $('#btnSave').click(function () {
                var keys = $('#shortcuts input:checked').map(function () { return this.value; }).get().join(',');
                solvotra.callService(svc + 'SetShortcutUserMenuByUserKey', { UserKey: +$('#user').val(), MappingKey: keys }, function (ok) {
                    $('#message').text(ok ? '已保存 / Saved' : '保存失败 / Not saved');
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <label>用户 User <select id="user"></select></label>
    <fieldset>
        <legend>用户快捷菜单 User shortcut menus</legend>
        <div id="shortcuts"></div>
        <button type="button" id="btnSave">保存 Save</button>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
