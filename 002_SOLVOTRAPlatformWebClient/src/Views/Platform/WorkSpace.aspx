<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPortletForm.master" AutoEventWireup="true" CodeBehind="WorkSpace.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.WorkSpace" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <style type="text/css">
        #portal { display: flex; gap: 8px; }
        .column { flex: 1; min-height: 60px; border: 1px dashed #ccd; }
        .portlet { border: 1px solid #bbc; margin: 4px; }
        .portlet-title { background: #eef2f7; padding: 3px 6px; }
        .portlet-title span { float: right; }
        .portlet iframe { width: 100%; border: 0; }
    </style>
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/WorkSpaceService.asmx/', layout = [];
            function message(text) { $('#message').text(text || ''); }
            // The user's portlets, column by column (GetUserPortlets answers one list per column).
            function load() {
                solvotra.callService(svc + 'GetUserWorkSpaceCols', {}, function (cols) {
                    $('#cols').val(cols);
                    $('#column').empty();
                    for (var c = 0; c < cols; c++) { $('<option/>').val(c).text(c + 1).appendTo('#column'); }
                    solvotra.callService(svc + 'GetUserPortlets', {}, function (columns) {
                        layout = columns || [];
                        while (layout.length < cols) { layout.push([]); }
                        var $portal = $('#portal').empty();
                        $.each(layout, function (c, list) {
                            var $col = $('<div class="column"/>').appendTo($portal);
                            $.each(list, function (i, p) {
                                var $p = $('<div class="portlet"/>').attr('data-key', p.Key).appendTo($col);
                                $('<div class="portlet-title"/>').text(p.Title).append('<span><button data-move="left">&larr;</button><button data-move="up">&uarr;</button>' +
                                    '<button data-move="down">&darr;</button><button data-move="right">&rarr;</button><button data-remove="1">&times;</button></span>').appendTo($p);
                                $('<iframe/>').attr({ src: '/' + p.Href, height: p.Height || 160 }).appendTo($p);
                            });
                        });
                    });
                });
            }
            // Moves rebuild the whole layout as "k,k:k" (columns split by ':', keys by ',').
            $('#portal').on('click', 'button[data-move]', function () {
                var key = +$(this).closest('.portlet').data('key'), c, i;
                $.each(layout, function (ci, list) { $.each(list, function (ii, p) { if (p.Key === key) { c = ci; i = ii; } }); });
                var p = layout[c].splice(i, 1)[0], move = $(this).data('move');
                if (move === 'up') { layout[c].splice(Math.max(0, i - 1), 0, p); }
                if (move === 'down') { layout[c].splice(i + 1, 0, p); }
                if (move === 'left') { layout[Math.max(0, c - 1)].push(p); }
                if (move === 'right') { layout[Math.min(layout.length - 1, c + 1)].push(p); }
                var states = $.map(layout, function (list) { return $.map(list, function (x) { return x.Key; }).join(','); }).join(':');
                solvotra.callService(svc + 'MoveUserPortlets', { States: states }, function () { load(); });
            });
            $('#portal').on('click', 'button[data-remove]', function () {
                solvotra.callService(svc + 'DelUserPortlets', { Key: +$(this).closest('.portlet').data('key') }, function () { load(); });
            });
            solvotra.callService(svc + 'GetPortletsForAdd', {}, function (portlets) {
                $.each(portlets || [], function (i, p) { $('<option/>').val(p.Key).text(p.Title).appendTo('#portlet'); });
            });
            $('#btnAdd').click(function () {
                solvotra.callService(svc + 'AddUserPortlets', { Key: +$('#portlet').val(), colIndex: +$('#column').val() }, function (ok) {
                    message(ok ? '' : '该栏目已在工作台中 / This portlet is already on the workspace');
                    load();
                });
            });
            $('#cols').change(function () {
                solvotra.callService(svc + 'SetUserWorkSpaceCols', { Cols: +this.value }, function () { message(); load(); });
            });
            load();
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    列数 Columns <select id="cols"><option>1</option><option>2</option><option>3</option><option>4</option></select>
    栏目 Portlet <select id="portlet"></select> 第 <select id="column"></select> 列
    <button type="button" id="btnAdd">添加 Add</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="portal"></div>
    <div id="message" class="message"></div>
</asp:Content>
