<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="TradeManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.TradeManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', trades = [], current = null;
            function message(text) { $('#message').text(text || ''); }
            // The trades of users' own (GetTrade leaves out trade 0, the common norm set).
            function load() {
                current = null;
                $('#source').empty();
                solvotra.fillSelect('#source', svc + 'GetAllTrade', {});
                solvotra.callService(svc + 'GetTrade', {}, function (list) {
                    trades = list || [];
                    var html = '<tr><th>编号</th><th>行业 Trade</th><th>排序</th></tr>';
                    $.each(trades, function (i, t) { html += '<tr data-row="' + i + '"><td>' + t.Key + '</td><td>' + $('<i/>').text(t.Name).html() + '</td><td>' + t.Sort + '</td></tr>'; });
                    $('#trades').html(html);
                });
            }
            $('#trades').on('click', 'tr[data-row]', function () {
                $('#trades tr').removeClass('selected');
                current = trades[+$(this).addClass('selected').data('row')];
                $('#name').val(current.Name);
            });
            function need() { if (!current) { message('请先选择行业 / Select a trade first'); } return current; }
            function done(ok, failText) { message(ok ? '已完成 / Done' : failText); load(); }
            $('#btnAdd').click(function () {
                var name = $.trim($('#name').val());
                if (!name) { message('请填写名称 / Name is required'); return; }
                // A new trade starts as a copy of the source trade's units and items; a name in use is refused.
                solvotra.callService(svc + 'AddTrade', { Name: name, TradeSourseKey: +$('#source').val() }, function (ok) { done(ok, '名称已存在 / This name exists'); });
            });
            $('#btnRename').click(function () {
                var name = $.trim($('#name').val());
                if (!need()) { return; }
                if (!name) { message('请填写名称 / Name is required'); return; }
                solvotra.callService(svc + 'RenameTrade', { TradeKey: current.Key, Name: name }, function (ok) { done(ok, '名称已存在 / This name exists'); });
            });
            $('#btnReset').click(function () {
                if (need() && confirm('用来源行业的标准替换 ' + current.Name + ' 的标准? / Replace its norms with the source trade\'s?')) {
                    solvotra.callService(svc + 'UpdateTrade', { TradeKey: current.Key, TradeSourseKey: +$('#source').val() }, function (ok) { done(ok, '操作失败 / Failed'); });
                }
            });
            $('#btnDelete').click(function () {
                if (need() && confirm('删除 / Delete ' + current.Name + '?')) {
                    solvotra.callService(svc + 'DeleteTrade', { TradeKey: current.Key }, function (ok) { done(ok, '操作失败 / Failed'); });
                }
            });
            $('#btnNorms').click(function () { if (need()) { location.href = 'CommonNormManage.aspx?trade=' + current.Key; } });
            load();
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 Name <input type="text" id="name" /> 来源 Source <select id="source"></select>
        <button type="button" id="btnAdd">新增 Add</button>
        <button type="button" id="btnRename">改名 Rename</button>
        <button type="button" id="btnReset">按来源重置 Reset from source</button>
        <button type="button" id="btnDelete">删除 Delete</button>
        <button type="button" id="btnNorms">测评标准 Norms</button>
    </div>
    <table id="trades"></table>
    <div id="message" class="message"></div>
</asp:Content>
