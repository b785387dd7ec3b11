<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LoreTypeManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreTypeManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreTypeService.asmx/', types = [], current = null;
            function message(text) { $('#message').text(text || ''); }
            // Knowledge types as a tree (top level ParentKey 0).
            function render(parentKey, $ul) {
                $.each($.grep(types, function (t) { return t.ParentKey === parentKey; }).sort(function (a, b) { return a.Sort - b.Sort; }), function (i, t) {
                    var $li = $('<li/>').appendTo($ul);
                    $('<a href="#"/>').text(t.Name + ' (' + t.Code + ')').attr('data-key', t.Key).appendTo($li);
                    render(t.Key, $('<ul/>').appendTo($li));
                });
            }
            function loadTypes() {
                current = null;
                $('#current').text('');
                solvotra.callService(svc + 'GetAllLoreType', {}, function (list) { types = list || []; render(0, $('#types').empty()); });
            }
            // Nodes of the selected type and the types below it (type 0 = all).
            function nodeArgs() { return { orderby: 'Sort ASC', Name: $('#name').val(), LoreType: current ? current.Key : 0 }; }
            var nodes = solvotra.pagedTable('#nodes', svc + 'GetLoreNodeByLoreType', nodeArgs(), [
                { field: 'Code', title: '编码 Code' }, { field: 'Name', title: '节点 Node' }, { field: 'Description', title: '描述' }, { field: 'Summary', title: '摘要' }]);
            $('#types').on('click', 'a', function (e) {
                var key = +$(this).data('key');
                e.preventDefault();
                current = $.grep(types, function (t) { return t.Key === key; })[0];
                $('#current').text(current.Name);
                nodes.reload(nodeArgs());
            });
            $('#btnSearch').click(function () { nodes.reload(nodeArgs()); });
            function needType() { if (!current) { message('请先选择类型 / Select a type first'); } return current; }
            $('#btnAdd').click(function () { location.href = 'LoreTypeAdd.aspx?parent=' + (current ? current.Key : 0); });
            $('#btnUpdate').click(function () { if (needType()) { location.href = 'LoreTypeUpdate.aspx?key=' + current.Key; } });
            $('#btnDelete').click(function () {
                if (needType() && confirm('删除类型 / Delete ' + current.Name + '?')) {
                    solvotra.callService(svc + 'DeleteLoreType', { Key: current.Key }, function () { loadTypes(); nodes.reload(nodeArgs()); });
                }
            });
            function needNode() { var row = nodes.selected(); if (!row) { message('请先选择节点 / Select a node first'); } return row; }
            $('#btnNodeUpdate').click(function () { var row = needNode(); if (row) { location.href = 'LoreNodeUpdate.aspx?key=' + row.Key; } });
            $('#btnNodeDelete').click(function () {
                var row = needNode();
                if (row && confirm('删除节点 / Delete ' + row.Name + '?')) {
                    solvotra.callService(svc + 'DeleteLoreNode', { Key: row.Key }, function () { nodes.reload(); });
                }
            });
            loadTypes();
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <fieldset>
        <legend>知识类型 Types</legend>
        <div class="toolbar">
            当前 <b id="current"></b>
            <button type="button" id="btnAdd">新增类型或节点 Add</button> <button type="button" id="btnUpdate">修改 Update</button>
            <button type="button" id="btnDelete">删除 Delete</button>
        </div>
        <div class="menu-tree"><ul id="types"></ul></div>
    </fieldset>
    <fieldset>
        <legend>知识节点 Nodes</legend>
        <div class="toolbar">
            名称 <input type="text" id="name" /> <button type="button" id="btnSearch">查询 Search</button>
            <button type="button" id="btnNodeUpdate">修改节点及字段 Update node and fields</button> <button type="button" id="btnNodeDelete">删除 Delete</button>
        </div>
        <table id="nodes"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
