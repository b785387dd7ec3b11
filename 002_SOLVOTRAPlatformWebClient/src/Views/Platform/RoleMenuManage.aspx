<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="RoleMenuManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.RoleMenuManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/MenuService.asmx/';
            function roleKey() { return +$('#role').val(); }
            function message(ok) { $('#message').text(ok ? '已保存 / Saved' : '保存失败 / Not saved'); }
            function checkedKeys(box) { return $(box).find('input:checked').map(function () { return this.value; }).get().join(','); }
            function checkbox(menu) {
                return $('<label/>').append($('<input type="checkbox"/>').val(menu.Key), ' ', document.createTextNode(menu.Name));
            }
            // All menus as a tree of check boxes; checking a menu checks its parents too.
            solvotra.callService(svc + 'LoadTreeData', {}, function (menus) {
                var children = {};
                $.each(menus || [], function (i, m) { (children[m.ParentKey] = children[m.ParentKey] || []).push(m); });
                function build(parentKey, $ul) {
                    $.each((children[parentKey] || []).sort(function (a, b) { return a.Sort - b.Sort; }), function (i, m) {
                        var $li = $('<li/>').append(checkbox(m)).appendTo($ul);
                        build(m.Key, $('<ul/>').appendTo($li));
                    });
                }
                build(0, $('#menus'));
                solvotra.callService('/Services/Platform/RoleService.asmx/LoadTreeData', {}, function (roles) {
                    $.each(roles || [], function (i, r) { $('<option/>').val(r.Key).text(r.Name).appendTo('#role'); });
                    loadRole();
                });
            });
            $('#menus').on('change', 'input', function () {
                if (this.checked) { $(this).parents('li').children('label').find('input').prop('checked', true); }
            });
            // The role's menus, and among those with a page its shortcut menus.
            function loadRole() {
                $('#message').text('');
                solvotra.callService(svc + 'GetMenuKeyByRoleKey', { RoleKey: roleKey() }, function (keys) {
                    var list = String(keys).split(',');
                    $('#menus input').each(function () { this.checked = $.inArray(this.value, list) >= 0; });
                });
                solvotra.callService(svc + 'GetMenuByRoleKey', { RoleKey: roleKey() }, function (menus) {
                    $('#shortcuts').empty();
                    $.each(menus || [], function (i, m) { if (m.NavigateUrl) { checkbox(m).appendTo('#shortcuts'); } });
                    solvotra.callService(svc + 'GetShortcutRoleMenuByRoleKey', { RoleKey: roleKey() }, function (data) {
                        $.each((data && data.rows) || [], function (i, s) { $('#shortcuts input[value="' + s.MenuKey + '"]').prop('checked', true); });
                    });
                });
            }
            $('#role').change(loadRole);
            $('#btnMenus').click(function () {
                solvotra.callService(svc + 'SetMenuKeyByRoleKey', { RoleKey: roleKey(), MappingKey: checkedKeys('#menus') }, function (ok) {
                    loadRole();
                    message(ok);
                });
            });
            $('#btnShortcuts').click(function () {
                solvotra.callService(svc + 'SetShortcutRoleMenuByRoleKey', { RoleKey: roleKey(), MappingKey: checkedKeys('#shortcuts') }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <label>角色 Role <select id="role"></select></label>
    <fieldset>
        <legend>菜单权限 Menu rights</legend>
        <div class="menu-tree"><ul id="menus"></ul></div>
        <button type="button" id="btnMenus">保存菜单权限 Save rights</button>
    </fieldset>
    <fieldset>
        <legend>角色快捷菜单 Role shortcut menus</legend>
        <div id="shortcuts"></div>
        <button type="button" id="btnShortcuts">保存快捷菜单 Save shortcuts</button>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
