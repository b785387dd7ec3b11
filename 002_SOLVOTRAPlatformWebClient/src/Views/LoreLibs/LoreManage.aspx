<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LoreManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreService.asmx/', grid = null;
            function message(text) { $('#message').text(text || ''); }
            function node() { return +$('#node').val() || 0; }
            // One column per field of the node: rows are {Key, mappingKey: value}.
            function load() {
                solvotra.callService('/Services/LoreLibs/LoreFieldService.asmx/GetLoreNodeFieldMappingByNodeKey', { NodeKey: node() }, function (mappings) {
                    $('#lores').next('.pager').remove();
                    $('#lores').replaceWith('<table id="lores"></table>');
                    grid = solvotra.pagedTable('#lores', svc + 'GetPagingData', { orderby: 'Sort ASC', NodeKey: node() },
                        $.map(mappings || [], function (m) { return { field: String(m.Key), title: m.MappingName }; }));
                });
            }
            solvotra.fillSelect('#node', '/Services/LoreLibs/LoreTypeService.asmx/GetAllLoreNode', {}).then(function () {
                if (solvotra.query('node')) { $('#node').val(solvotra.query('node')); }
                load();
            });
            $('#node').change(load);
            function selected() { var row = grid && grid.selected(); message(row ? '' : '请先选择一行 / Select a row first'); return row; }
            $('#btnAdd').click(function () { if (node()) { location.href = 'LoreAdd.aspx?node=' + node(); } });
            $('#btnUpdate').click(function () { var row = selected(); if (row) { location.href = 'LoreUpdate.aspx?key=' + row.Key + '&node=' + node(); } });
            $('#btnDelete').click(function () {
                var row = selected();
                if (row && confirm('删除所选知识? / Delete the entry?')) {
                    solvotra.callService(svc + 'DeleteLore', { Keys: String(row.Key) }, function () { grid.reload(); });
                }
            });
            // MoveLore Point: 0 up, 1 down (swaps Sort with the neighbour).
            $('#btnUp, #btnDown').click(function () {
                var row = selected();
                if (row) { solvotra.callService(svc + 'MoveLore', { MainKey: row.Key, Point: this.id === 'btnUp' ? 0 : 1 }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        知识节点 Node <select id="node"></select>
        <button type="button" id="btnAdd">新增 Add</button>
        <button type="button" id="btnUpdate">修改 Update</button>
        <button type="button" id="btnDelete">删除 Delete</button>
        <button type="button" id="btnUp">上移 Up</button>
        <button type="button" id="btnDown">下移 Down</button>
    </div>
    <table id="lores"></table>
    <div id="message" class="message"></div>
</asp:Content>
