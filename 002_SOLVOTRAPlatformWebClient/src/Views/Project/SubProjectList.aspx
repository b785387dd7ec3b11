<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectList.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectList" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        $(function () {
            var stages = ['', '1 立项', '2 规划', '3 实施', '4 收尾'], columns = [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'TypeKey', title: '类型' },
                { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' },
                { field: 'StageType', title: '阶段', format: function (v) { return stages[v] || v; } }, { field: 'ProgressKey', title: '进度' }, { field: 'ClosedDetail', title: '收尾说明' }];
            var grid, project = solvotra.query('key');
            // With ?key= the sub-projects of that project (from ProjectManage); otherwise the search below (empty dates = any).
            if (project) {
                $('#search-bar').hide();
                solvotra.callService('/Services/Project/ProjectService.asmx/GetProjectByKey', { Key: project }, function (p) { $('#title').text(p.Code + ' ' + p.Name); });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfSubProjManageByKey', { orderby: 'Key', Key: project }, columns);
            } else {
                var args = function () { return { orderby: 'Key', Name: $('#name').val(), TypeKey: +$('#type').val(), ProgressKey: +$('#progress').val(), StartDate: $('#start').val(), StopDate: $('#stop').val() }; };
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfProjectManage', args(), columns);
                $('#search').click(function () { grid.reload(args()); });
            }
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3 id="title"></h3>
    <div class="toolbar" id="search-bar">
        名称 <input id="name" /> 类型 <input id="type" type="number" value="-1" min="-1" title="-1 = 全部 all" />
        进度 <input id="progress" type="number" value="-1" min="-1" title="-1 = 全部 all" />
        开始 <input id="start" placeholder="yyyy-mm-dd" size="10" /> 结束 <input id="stop" placeholder="yyyy-mm-dd" size="10" />
        <button type="button" id="search">查询</button>
    </div>
    <table id="grid"></table>
</asp:Content>
