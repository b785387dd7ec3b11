<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="RolePowerManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.RolePowerManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var roleSvc = '/Services/Project/RoleService.asmx/', powerSvc = '/Services/Project/PowerService.asmx/';
        function message(text) { $('#msg').text(text || ''); }
        $(function () {
            var role = null;
            var roles = solvotra.pagedTable('#roles', roleSvc + 'LoadGridData', { orderby: 'Key', name: '' },
                [{ field: 'Code', title: '编码' }, { field: 'Name', title: '角色' }, { field: 'Remark', title: '备注' }]);
            var powers = solvotra.pagedTable('#powers', powerSvc + 'LoadGridData', { orderby: 'Key', name: '' },
                [{ field: 'Code', title: '编码' }, { field: 'Name', title: '权限' }, { field: 'Description', title: '描述' }]);
            function selectedRole() { var r = roles.selected(); if (!r) { alert('请选择角色 Select a role'); } return r; }
            // The role's powers as ticks over every power.
            function showRolePowers() {
                solvotra.callService(powerSvc + 'GetAllPower', {}, function (list) {
                    var $box = $('#role-powers').empty();
                    $.each(list || [], function (i, p) { $box.append($('<label style="display:inline;margin-right:10px"/>').text(p.Name).prepend($('<input type="checkbox"/>').val(p.Key), ' ')); });
                    if (!role) { return; }
                    solvotra.callService(roleSvc + 'GetRolePowers', { RoleKey: role.Key }, function (keys) {
                        var on = String(keys || '').split(',');
                        $box.find(':checkbox').each(function () { this.checked = $.inArray(this.value, on) >= 0; });
                    });
                });
            }
            $('#roles').on('click', 'tr[data-row]', function () { role = roles.selected(); $('#role-title').text(role.Name); $('#role-box').show(); showRolePowers(); });
            $('#role-search').click(function () { roles.reload({ orderby: 'Key', name: $('#role-name').val() }); });
            $('#role-add').click(function () { location.href = 'ProjRoleAdd.aspx'; });
            $('#role-edit').click(function () { var r = selectedRole(); if (r) { location.href = 'ProjRoleAdd.aspx?key=' + r.Key; } });
            $('#role-del').click(function () {
                var r = selectedRole();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(roleSvc + 'DeleteRole', { Key: String(r.Key) }, function () { role = null; $('#role-box').hide(); roles.reload(); }); }
            });
            $('#save-powers').click(function () {
                var keys = $('#role-powers :checked').map(function () { return this.value; }).get().join(',');
                solvotra.callService(roleSvc + 'SetRolePowers', { RoleKey: role.Key, PowerKeys: keys }, function (ok) { message(ok ? '权限已保存 Powers saved' : '保存失败 Not saved'); }, message);
            });
            // Powers: the form below adds a new one or changes the one picked in the list.
            $('#powers').on('click', 'tr[data-row]', function () { solvotra.fillForm('#power-form', powers.selected()); });
            $('#power-new').click(function () { solvotra.fillForm('#power-form', { Key: '', Code: '', Name: '', Description: '' }); });
            $('#power-save').click(function () {
                var a = solvotra.collectForm('#power-form');
                if (!a.Code || !a.Name) { message('权限编码 Code, 名称 Name 必填 required'); return; }
                function saved(ok) { message(ok ? '权限已保存 Power saved' : '保存失败 Not saved'); powers.reload(); showRolePowers(); }
                if (a.Key) {
                    solvotra.callService(powerSvc + 'ajaxUpdateValid', { Key: a.Key, DBField: 'Code', Value: a.Code }, function (valid) {
                        if (!valid) { message('权限编码已存在 Code already used'); return; }
                        solvotra.callService(powerSvc + 'UpdatePower', a, saved, message);
                    }, message);
                } else {
                    solvotra.callService(powerSvc + 'ajaxAddValid', { DBField: 'Code', Value: a.Code }, function (owner) {
                        if (owner !== -1) { message('权限编码已存在 Code already used'); return; }
                        solvotra.callService(powerSvc + 'AddPower', { Code: a.Code, Name: a.Name, Description: a.Description }, saved, message);
                    }, message);
                }
            });
            $('#power-del').click(function () {
                var p = powers.selected();
                if (!p) { alert('请选择权限 Select a power'); return; }
                if (confirm('删除 ' + p.Name + '?')) { solvotra.callService(powerSvc + 'DeletePower', { Keys: String(p.Key) }, function () { powers.reload(); showRolePowers(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3>项目角色 Roles</h3>
    <div class="toolbar">
        名称 <input id="role-name" /> <button type="button" id="role-search">查询</button>
        <button type="button" id="role-add">添加</button> <button type="button" id="role-edit">修改</button> <button type="button" id="role-del">删除</button>
    </div>
    <table id="roles"></table>
    <div id="role-box" style="display:none">
        <b id="role-title"></b> 的权限 Powers: <span id="role-powers"></span> <button type="button" id="save-powers">保存权限</button>
    </div>
    <h3>权限 Powers</h3>
    <table id="powers"></table>
    <div id="power-form">
        <input type="hidden" name="Key" />
        编码 Code * <input name="Code" size="10" /> 名称 Name * <input name="Name" size="12" /> 描述 Description <input name="Description" />
        <button type="button" id="power-save">保存</button> <button type="button" id="power-new">新建</button> <button type="button" id="power-del">删除</button>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
