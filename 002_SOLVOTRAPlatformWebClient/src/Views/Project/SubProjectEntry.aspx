<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectEntry.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectEntry" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        function message(text) { $('#msg').text(text || ''); }
        $(function () {
            var sub = null, mapping = null, roles = {}, users = {};
            // Sub-projects in stage 1 (立项); picking one shows its roles and people.
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfSubProjectManage',
                { orderby: 'Key', Name: '', StageType: 1, ProgressKey: -1, ProjectName: '' },
                [{ field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' }, { field: 'ProgressKey', title: '进度' }]);
            function checks(box, list, name) {
                $.each(list || [], function (i, x) { $(box).append($('<label style="display:inline;margin-right:10px"/>').text(x.Name).prepend($('<input type="checkbox"/>').val(x.Key), ' ')); name[x.Key] = x.Name; });
            }
            function check(box, keys) {
                var on = (keys || '').split(',');
                $(box).find(':checkbox').each(function () { this.checked = $.inArray(this.value, on) >= 0; });
            }
            function checked(box) { return $(box).find(':checked').map(function () { return this.value; }).get().join(','); }
            function showTeam() {
                mapping = null; $('#people-box').hide();
                solvotra.callService('/Services/Project/SubProjectRoleMappingService.asmx/GetAllSubProjectRoleMappingBySubProjKey', { Key: sub.Key }, function (list) {
                    var $t = $('#team').html('<tr><th>角色 Role</th><th>人员 People</th></tr>');
                    $.each(list || [], function (i, m) {
                        var $td = $('<td/>'), $tr = $('<tr/>').append($('<td/>').text(roles[m.RoleKey] || m.RoleKey), $td).appendTo($t);
                        $tr.click(function () { $t.find('tr').removeClass('selected'); $tr.addClass('selected'); showPeople(m); });
                        solvotra.callService(svc + 'GetSubProjRoleEmpBySubProjKey', { RoleKey: m.RoleKey, SubProjKey: sub.Key }, function (emps) {
                            $td.text($.map(emps || [], function (e) { return users[e.SpRSPEMKey] || e.SpRSPEMKey; }).join(', '));
                        });
                    });
                });
            }
            function showPeople(m) {
                mapping = m;
                $('#people-title').text(roles[m.RoleKey] || m.RoleKey);
                solvotra.callService(svc + 'GetSubProjRoleEmp', { SubProjectRoleMappingKey: m.Key }, function (keys) { check('#people', keys); $('#people-box').show(); });
            }
            $.when(solvotra.callService('/Services/Project/RoleService.asmx/GetAllRole', {}, function (list) { checks('#roles', list, roles); }),
                   solvotra.callService('/Services/Platform/ComUserService.asmx/GetAllUser', {}, function (list) { checks('#people', list, users); })).then(function () {
                $('#grid').on('click', 'tr[data-row]', function () {
                    sub = grid.selected(); message();
                    $('#staff-title').text(sub.Code + ' ' + sub.Name); $('#staff').show();
                    solvotra.callService(svc + 'GetSubProjRoles', { SubProjectKey: sub.Key }, function (keys) { check('#roles', keys); });
                    showTeam();
                });
            });
            $('#save-roles').click(function () {
                // The roles are replaced by the ones ticked; each role then starts with no people.
                solvotra.callService(svc + 'SetSubProjRoles', { SubProjectKey: sub.Key, RoleKeys: checked('#roles') }, function (ok) {
                    message(ok ? '角色已保存 Roles saved' : '保存失败 Not saved'); showTeam();
                }, message);
            });
            $('#save-people').click(function () {
                solvotra.callService(svc + 'SetSubProjRoleEmp', { SubProjectRoleMappingKey: mapping.Key, EmployeeKey: checked('#people') }, function (ok) {
                    message(ok ? '人员已保存 People saved' : '保存失败 Not saved'); showTeam();
                }, message);
            });
            $('#confirm').click(function () {
                if (!confirm('确认立项阶段完成 Confirm stage 1 finished?')) { return; }
                solvotra.callService(svc + 'ConfirmStageFinish', { SubProjectKey: sub.Key, Stage: 1 }, function (ok) {
                    message(ok ? '已进入规划阶段 Moved to stage 2' : '未确认（不在立项阶段）Not confirmed (not in stage 1)');
                    if (ok) { $('#staff').hide(); grid.reload(); }
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <table id="grid"></table>
    <div id="staff" style="display:none">
        <h3 id="staff-title"></h3>
        <div>参与角色 Roles: <span id="roles"></span> <button type="button" id="save-roles">保存角色</button></div>
        <table id="team" style="margin-top:8px"></table>
        <div id="people-box" style="display:none;margin-top:8px">
            <b id="people-title"></b> 人员 People: <span id="people"></span> <button type="button" id="save-people">保存人员</button>
        </div>
        <p><button type="button" id="confirm">确认立项完成 Confirm stage finished</button></p>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
