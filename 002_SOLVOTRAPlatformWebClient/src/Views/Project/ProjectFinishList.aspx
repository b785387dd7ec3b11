<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="ProjectFinishList.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjectFinishList" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // Approved projects (IsApproval = 1) only.
            function args() { return { orderby: 'Key', name: $('#name').val(), ProgressKey: +$('#progress').val() }; }
            var grid = solvotra.pagedTable('#grid', '/Services/Project/ProjectService.asmx/LoadGridDataOfFinish', args(), [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' },
                { field: 'ProgressKey', title: '进度' }, { field: 'ClosedDetail', title: '收尾说明' }]);
            $('#search').click(function () { grid.reload(args()); });
            $('#finish').click(function () {
                var r = grid.selected();
                if (r) { location.href = 'ProjectFinish.aspx?key=' + r.Key; } else { alert('请选择一行 Select a row'); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 进度 <input id="progress" type="number" value="-1" min="-1" title="-1 = 全部 all" />
        <button type="button" id="search">查询</button> <button type="button" id="finish">收尾</button>
    </div>
    <table id="grid"></table>
</asp:Content>
