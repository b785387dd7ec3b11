<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="CommonNormManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.CommonNormManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/';
            // ?trade= picks the trade (0, the common norm set, by default); tier, grade and unit restore the selection.
            var trade = +(solvotra.query('trade') || 0), tier = null, unit = null, tiers = [], units = [];
            function message(text) { $('#message').text(text || ''); }
            // Address of this screen as it is now, for the dialogs to come back to.
            function here() {
                return encodeURIComponent('CommonNormManage.aspx?trade=' + trade + '&grade=' + $('#grade').val() +
                    (tier ? '&tier=' + tier.Key : '') + (unit ? '&unit=' + unit.Key : ''));
            }
            function open(page, args) { location.href = page + '?' + args + '&back=' + here(); }
            solvotra.callService(svc + 'GetTradeByKey', { Key: trade }, function (t) { $('#trade').text(t.Name); });
            $('#grade').val(solvotra.query('grade') || '-1');

            // Tiers as a tree under the root tier (Level 0).
            function render(parentKey, $ul) {
                $.each($.grep(tiers, function (t) { return t.ParentKey === parentKey; }).sort(function (a, b) { return a.Sort - b.Sort; }), function (i, t) {
                    var $li = $('<li/>').appendTo($ul);
                    $('<a href="#"/>').text(t.Name).attr('data-key', t.Key).appendTo($li);
                    render(t.Key, $('<ul/>').appendTo($li));
                });
            }
            function loadTiers(selectKey) {
                solvotra.callService(svc + 'GetAllTier', {}, function (list) {
                    tiers = list || [];
                    render(-1, $('#tiers').empty());
                    selectTier($.grep(tiers, function (t) { return t.Key === selectKey; })[0] || null, +solvotra.query('unit'));
                });
            }
            function selectTier(t, unitKey) {
                tier = t;
                $('#tiers a').css('font-weight', '').filter('[data-key="' + (t ? t.Key : '') + '"]').css('font-weight', 'bold');
                $('#tierName').text(t ? t.Name : '');
                loadUnits(unitKey);
            }
            $('#tiers').on('click', 'a', function (e) {
                var key = +$(this).data('key');
                e.preventDefault();
                selectTier($.grep(tiers, function (t) { return t.Key === key; })[0], null);
            });
            function needTier() { if (!tier) { message('请先选择层面 / Select a tier first'); } return tier; }
            $('#btnTierAdd').click(function () { open('TierAdd.aspx', 'parent=' + (tier ? tier.Key : 0)); });
            $('#btnTierUpdate').click(function () { if (needTier()) { open('TierUpdate.aspx', 'key=' + tier.Key); } });
            $('#btnTierDelete').click(function () {
                if (needTier() && confirm('删除层面 ' + tier.Name + ' 及其单元? / Delete the tier and its units?')) {
                    solvotra.callService(svc + 'DeleteTier', { Key: tier.Key }, function () { tier = null; loadTiers(null); });
                }
            });
            $('#btnCopy').click(function () { if (needTier()) { open('LoreUnitItemCopy.aspx', 'key=' + tier.Key + '&trade=' + trade); } });

            // Units of the trade on the selected tier and grade (-1 = every grade), in Sort order.
            function loadUnits(unitKey) {
                units = [];
                unit = null;
                $('#units').empty();
                items.reload({ orderby: 'Sort ASC', UnitKey: 0 });
                if (!tier) { return; }
                solvotra.callService(svc + 'GetUnitByTradeKeyAndTierKey', { TradeKey: trade, TierKey: tier.Key, Grade: +$('#grade').val() }, function (list) {
                    units = list || [];
                    var html = '<tr><th>单元 Unit</th><th>类别</th><th>等级</th><th>测评方式 Mode</th><th>对象 Target</th></tr>';
                    $.each(units, function (i, u) {
                        html += '<tr data-row="' + i + '">' + $.map([u.Name, u.Category, u.Grade, u.Mode, u.Target], function (v) { return '<td>' + $('<i/>').text(v === null ? '' : v).html() + '</td>'; }).join('') + '</tr>';
                    });
                    $('#units').html(html);
                    var i = $.inArray(unitKey, $.map(units, function (u) { return u.Key; }));
                    if (i >= 0) { $('#units tr[data-row="' + i + '"]').click(); }
                });
            }
            $('#grade').change(function () { loadUnits(null); });
            $('#units').on('click', 'tr[data-row]', function () {
                $('#units tr').removeClass('selected');
                unit = units[+$(this).addClass('selected').data('row')];
                items.reload({ orderby: 'Sort ASC', UnitKey: unit.Key });
            });
            function needUnit() { if (!unit) { message('请先选择单元 / Select a unit first'); } return unit; }
            $('#btnUnitAdd').click(function () { if (needTier()) { open('UnitAdd.aspx', 'trade=' + trade + '&tier=' + tier.Key); } });
            $('#btnUnitUpdate').click(function () { if (needUnit()) { open('UnitUpdate.aspx', 'key=' + unit.Key); } });
            $('#btnUnitDelete').click(function () {
                if (needUnit() && confirm('删除单元 ' + unit.Name + ' 及其步骤? / Delete the unit and its items?')) {
                    solvotra.callService(svc + 'DeleteUnit', { Key: unit.Key }, function () { loadUnits(null); });
                }
            });
            // Up/down swaps the Sort of the unit and its neighbour.
            $('#btnUnitUp, #btnUnitDown').click(function () {
                var other = unit && units[$.inArray(unit, units) + (this.id === 'btnUnitUp' ? -1 : 1)], key = unit && unit.Key;
                if (other) { solvotra.callService(svc + 'MoveUnit', { Target: other.Key, Sourse: unit.Key }, function () { loadUnits(key); }); }
            });

            // Items (steps) of the selected unit.
            var items = solvotra.pagedTable('#items', svc + 'GetPagingData', { orderby: 'Sort ASC', UnitKey: 0 }, [
                { field: 'Sort', title: '序号' }, { field: 'Name', title: '测评项 Item' }, { field: 'Process', title: '测评过程 Process' }, { field: 'Result', title: '预期结果 Result' }]);
            function needItem() { var row = items.selected(); if (!row) { message('请先选择测评项 / Select an item first'); } return row; }
            $('#btnItemAdd').click(function () { if (needUnit()) { open('ItemAdd.aspx', 'unit=' + unit.Key); } });
            $('#btnItemUpdate').click(function () { var row = needItem(); if (row) { open('ItemUpdate.aspx', 'key=' + row.Key); } });
            $('#btnItemDelete').click(function () {
                var row = needItem();
                if (row && confirm('删除 / Delete ' + row.Name + '?')) {
                    solvotra.callService(svc + 'DeleteItem', { Keys: String(row.Key) }, function () { items.reload(); });
                }
            });
            loadTiers(solvotra.query('tier') === null ? null : +solvotra.query('tier'));
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        行业 Trade: <b id="trade"></b> 等级 Grade
        <select id="grade"><option value="-1">全部 All</option><option>1</option><option>2</option><option>3</option><option>4</option><option>5</option></select>
    </div>
    <fieldset>
        <legend>层面 Tiers</legend>
        <div class="toolbar">
            <button type="button" id="btnTierAdd">新增 Add</button> <button type="button" id="btnTierUpdate">修改 Update</button>
            <button type="button" id="btnTierDelete">删除 Delete</button> <button type="button" id="btnCopy">复用 Copy from</button>
        </div>
        <div class="menu-tree"><ul id="tiers"></ul></div>
    </fieldset>
    <fieldset>
        <legend>单元 Units: <span id="tierName"></span></legend>
        <div class="toolbar">
            <button type="button" id="btnUnitAdd">新增 Add</button> <button type="button" id="btnUnitUpdate">修改 Update</button>
            <button type="button" id="btnUnitDelete">删除 Delete</button>
            <button type="button" id="btnUnitUp">上移 Up</button> <button type="button" id="btnUnitDown">下移 Down</button>
        </div>
        <table id="units"></table>
    </fieldset>
    <fieldset>
        <legend>测评项 Items</legend>
        <div class="toolbar">
            <button type="button" id="btnItemAdd">新增 Add</button> <button type="button" id="btnItemUpdate">修改 Update</button>
            <button type="button" id="btnItemDelete">删除 Delete</button>
        </div>
        <table id="items"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
