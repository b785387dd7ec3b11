<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="ProjectPlanFileManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ProjectPlanFileManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ProjectPlanFileService.asmx/';
        $(function () {
            var grid, plans = {};
            function args() { return { orderby: 'Key', Name: $('#name').val(), Status: $('#status').val() === '' ? -1 : +$('#status').val() }; }
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            solvotra.callService('/Services/Business/PlanProjectService.asmx/GetAllPlanProject', {}, function (list) {
                $.each(list || [], function (i, p) { plans[p.Key] = p.Name; });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', args(), [
                    { field: 'Code', title: '编号' }, { field: 'Name', title: '名称' },
                    { field: 'PlanProjectKey', title: '计划项目', format: function (v) { return $('<i/>').text(plans[v] || v).html(); } },
                    { field: 'ReviewStatus', title: '评审状态' }, { field: 'Summary', title: '摘要' }]);
            });
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'ProjectPlanFileAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'ProjectPlanFileUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteProjectPlanFile', { Keys: String(r.Key) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 评审状态 <input id="status" type="number" placeholder="(全部 all)" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
