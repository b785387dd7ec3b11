<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="ContractManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ContractManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ContractService.asmx/';
        $(function () {
            function day(v) { return (v || '').substr(0, 10); }
            // CustKey -1: every customer (contracts are stored without one).
            function args() { return { orderby: 'Key', Name: $('#name').val(), Type: $('#type').val() === '' ? -1 : +$('#type').val(), CustKey: -1 }; }
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfContractManage', args(), [
                { field: 'Code', title: '合同编号' }, { field: 'Name', title: '合同名称' }, { field: 'ContractType', title: '类型' },
                { field: 'SignDate', title: '签订日期', format: day }, { field: 'SignTotal', title: '签订总额' },
                { field: 'StartDate', title: '开始', format: day }, { field: 'OffDate', title: '截止', format: day },
                { field: 'IsValid', title: '有效', format: function (v) { return v ? '是' : '否'; } }]);
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#search').click(function () { grid.reload(args()); });
            $('#add').click(function () { location.href = 'ContractAdd.aspx'; });
            $('#edit').click(function () { var r = selected(); if (r) { location.href = 'ContractUpdate.aspx?key=' + r.Key; } });
            $('#del').click(function () {
                var r = selected();
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteContract', { Keys: String(r.Key) }, function () { grid.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        合同名称 <input id="name" /> 类型 <input id="type" type="number" min="0" max="255" placeholder="(全部 all)" /> <button type="button" id="search">查询</button>
        <button type="button" id="add">添加</button> <button type="button" id="edit">修改</button> <button type="button" id="del">删除</button>
    </div>
    <table id="grid"></table>
</asp:Content>
