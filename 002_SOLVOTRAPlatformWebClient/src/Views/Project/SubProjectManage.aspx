<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        $(function () {
            var projects = {}, stages = ['', '1 立项', '2 规划', '3 实施', '4 收尾'];
            function args() { return { orderby: 'Key', Name: $('#name').val(), StageType: +$('#stage').val(), ProgressKey: +$('#progress').val(), ProjectName: $('#project').val() }; }
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfSubProjectManage', args(), [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' },
                { field: 'ProjectKey', title: '项目', format: function (v) { return $('<i/>').text(projects[v] || v).html(); } },
                { field: 'TypeKey', title: '类型' }, { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' },
                { field: 'StageType', title: '阶段', format: function (v) { return stages[v] || v; } }, { field: 'ProgressKey', title: '进度' }]);
            solvotra.callService('/Services/Project/ProjectService.asmx/GetAllProject', {}, function (list) {
                $.each(list || [], function (i, p) { projects[p.Key] = p.Name; });
                grid.reload();
            });
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'SubProjectAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'SubProjectUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteSubProject', { Keys: String(r.Key) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 项目 <input id="project" />
        阶段 <select id="stage"><option value="-1">(全部 all)</option><option value="1">1 立项</option><option value="2">2 规划</option><option value="3">3 实施</option><option value="4">4 收尾</option></select>
        进度 <input id="progress" type="number" value="-1" min="-1" title="-1 = 全部 all" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
