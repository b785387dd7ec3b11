<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="DepartmentManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.DepartmentManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/DepartmentService.asmx/';
        var current = null, tree = [];
        function select(d) { current = d; $('#current').text(d ? d.Name : ''); }
        // Departments of a partition as a tree: children by ParentKey, in Sort order.
        function render(parentKey, $ul) {
            var children = $.grep(tree, function (d) { return d.ParentKey === parentKey; }).sort(function (a, b) { return a.Sort - b.Sort; });
            $.each(children, function (i, d) {
                var $li = $('<li/>').appendTo($ul);
                $('<a href="#"/>').text(d.Name + ' (' + d.Code + ')').appendTo($li).click(function (e) { e.preventDefault(); select(d); });
                render(d.Key, $('<ul/>').appendTo($li));
            });
        }
        function siblings(d) { return $.grep(tree, function (x) { return x.ParentKey === d.ParentKey; }).sort(function (a, b) { return a.Sort - b.Sort; }); }
        function loadTree() {
            select(null);
            solvotra.callService(svc + 'LoadTreeDataOfPartition', { partitionKey: $('#partition').val() || 0 }, function (list) {
                tree = list || [];
                render(0, $('#tree').empty());
            });
        }
        $(function () {
            solvotra.callService('/Services/Platform/PartitionService.asmx/LoadComboBoxData', {}, function (list) {
                $.each(list || [], function (i, p) { $('<option/>').val(p.Key).text(p.Name).appendTo('#partition'); });
                if (solvotra.query('partition')) { $('#partition').val(solvotra.query('partition')); }
                loadTree();
            });
            $('#partition').change(loadTree);
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridData', { orderby: 'Key asc', name: '' }, [
                { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ShortName', title: '简称' }, { field: 'Level', title: '层级' }]);
            $('#grid').on('click', 'tr[data-row]', function () { select(grid.selected()); });
            $('#search').click(function () { grid.reload({ orderby: 'Key asc', name: $('#name').val() }); });
            function need() { if (!current) { alert('请选择部门 Select a department'); } return current; }
            $('#add').click(function () {
                location.href = 'DepartmentAdd.aspx?partition=' + ($('#partition').val() || 0) + '&parent=' + (current ? current.Key : 0);
            });
            $('#edit').click(function () { if (need()) { location.href = 'DepartmentUpdate.aspx?key=' + current.Key; } });
            $('#range').click(function () { if (need()) { location.href = 'FunctionRangeSetting.aspx?key=' + current.Key; } });
            $('#del').click(function () {
                if (need() && confirm('删除 ' + current.Name + '?')) {
                    solvotra.callService(svc + 'DeleteDepartment', { Key: current.Key }, function () { loadTree(); grid.reload(); });
                }
            });
            // MoveNode points: top swaps with a sibling, append moves under the sibling above, bottom moves out beside the parent.
            $('#up, #down, #in, #out').click(function () {
                if (!need()) { return; }
                var list = siblings(current), i = $.inArray(current, list), target = null, point = 'top';
                if (this.id === 'up') { target = list[i - 1]; }
                if (this.id === 'down') { target = list[i + 1]; }
                if (this.id === 'in') { target = list[i - 1]; point = 'append'; }
                if (this.id === 'out') { target = $.grep(tree, function (x) { return x.Key === current.ParentKey; })[0]; point = 'bottom'; }
                if (target) { solvotra.callService(svc + 'MoveNode', { Target: target.Key, Sourse: current.Key, Point: point }, loadTree); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        分支机构 <select id="partition"></select> 当前 <b id="current"></b>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
        <button type="button" id="up">上移</button> <button type="button" id="down">下移</button>
        <button type="button" id="in">降级</button> <button type="button" id="out">升级</button>
        <button type="button" id="range">功能范围</button>
    </div>
    <div class="menu-tree"><ul id="tree"></ul></div>
    <div class="toolbar">名称 <input id="name" /> <button type="button" id="search">查询</button></div>
    <table id="grid"></table>
</asp:Content>
