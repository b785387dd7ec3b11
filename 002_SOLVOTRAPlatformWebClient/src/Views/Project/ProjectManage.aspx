<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="ProjectManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjectManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/ProjectService.asmx/';
        $(function () {
            var users = {};
            function args() { return { orderby: 'Key', Name: $('#name').val(), ProgressKey: +$('#progress').val() }; }
            function user(v) { return $('<i/>').text(users[v] || v).html(); }
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfProjectManage', args(), [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ManagerKey', title: '项目经理', format: user },
                { field: 'BusiMgrKey', title: '商务经理', format: user }, { field: 'IsApproval', title: '立项' },
                { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' }, { field: 'ProgressKey', title: '进度' }]);
            solvotra.callService('/Services/Platform/ComUserService.asmx/GetAllUser', {}, function (list) {
                $.each(list || [], function (i, u) { users[u.Key] = u.Name; });
                grid.reload();
            });
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'ProjectAdd1.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'ProjectUpdate.aspx?key=' + r.Key; } });
            $('#subs').click(function () { var r = selected(); if (r) { location.href = 'SubProjectList.aspx?key=' + r.Key; } });
            // A project that still has sub-projects is not deleted (false).
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) {
                    solvotra.callService(svc + 'DeleteProject', { Keys: String(r.Key) }, function (ok) {
                        if (!ok) { alert('未删除（已有子项目）Not deleted (it has sub-projects)'); }
                        grid.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 进度 <input id="progress" type="number" value="-1" min="-1" title="-1 = 全部 all" />
        <button type="button" id="search">查询</button> <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button>
        <button type="button" id="del">删除</button> <button type="button" id="subs">子项目</button>
    </div>
    <table id="grid"></table>
</asp:Content>
