<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="InfoSystemManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.InfoSystemManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/InfoSystemService.asmx/';
        $(function () {
            var grid, customers = {};
            function args() { return { orderby: 'Key', Name: $('#name').val(), InfoSystemType: $('#type').val() === '' ? -1 : +$('#type').val() }; }
            function pick(g) { var r = g.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            solvotra.callService('/Services/Business/CustomerService.asmx/GetAllCustomer', {}, function (list) {
                $.each(list || [], function (i, c) { customers[c.Key] = c.Name; });
                grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfInfoSystemManage', args(), [
                    { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'CustomerKey', title: '客户', format: function (v) { return $('<i/>').text(customers[v] || v).html(); } },
                    { field: 'ProtectionLevel', title: '保护等级' }, { field: 'InfoSystemType', title: '类型' }, { field: 'Manager', title: '负责人' }]);
                // A click on a system (after the table's own click handler) shows its evaluation records.
                $('#grid').on('click', 'tr[data-row]', function () {
                    var r = grid.selected();
                    $('#system').text(r.Name);
                    records.reload({ orderby: 'Key', InfoSystemKey: r.Key });
                });
            });
            var records = solvotra.pagedTable('#records', svc + 'LoadGridDataOfEvaluateRecord', { orderby: 'Key', InfoSystemKey: 0 }, [
                { field: 'Code', title: '编号' }, { field: 'EvaluateDate', title: '测评日期', format: function (v) { return (v || '').substr(0, 10); } },
                { field: 'EvaluateType', title: '类型' }, { field: 'EvaluateLevel', title: '等级' }, { field: 'Organization', title: '测评机构' }]);
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'InfoSystemAdd.aspx'; });
            $('#edit').click(function () { var r = pick(grid); if (r) { location.href = 'InfoSystemUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = pick(grid);
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteInfoSystem', { Keys: String(r.Key) }, function () { grid.reload(); records.reload({ orderby: 'Key', InfoSystemKey: 0 }); }); }
            });
            $('#addRecord').click(function () { var r = pick(grid); if (r) { location.href = 'InfoSystemEvaluateRecordAdd.aspx?infoSystemKey=' + r.Key; } });
            $('#editRecord').click(function () { var r = pick(records); if (r) { location.href = 'InfoSystemEvaluateRecordUpdate.aspx?key=' + r.Key; } });
            $('#delRecord').click(function () {
                var r = pick(records);
                if (r && confirm('删除 ' + r.Code + '?')) { solvotra.callService(svc + 'DeleteInfoSystemEvaluateRecord', { Keys: String(r.Key) }, function () { records.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        名称 <input id="name" /> 类型 <input id="type" type="number" min="0" max="255" placeholder="(全部 all)" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
    <h4>测评记录 Evaluation records: <span id="system"></span></h4>
    <div class="toolbar">
        <button type="button" id="addRecord">添加记录</button> <button type="button" id="editRecord">修改记录</button> <button type="button" id="delRecord">删除记录</button>
    </div>
    <table id="records"></table>
</asp:Content>
