<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="BiddingManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.BiddingManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var tenderSvc = '/Services/Business/TenderInfoService.asmx/', bidSvc = '/Services/Business/BiddingService.asmx/';
        $(function () {
            function day(v) { return (v || '').substr(0, 10); }
            function pick(g) { var r = g.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            var tenders = solvotra.pagedTable('#tenders', tenderSvc + 'LoadGridData', { orderby: 'Key', name: '' }, [
                { field: 'Name', title: '标书名称' }, { field: 'TenderCenter', title: '招标中心' }, { field: 'ProxyOran', title: '代理机构' },
                { field: 'OffDate', title: '报价日期', format: day }, { field: 'BidOpenDate', title: '开标日期', format: day },
                { field: 'TenderTotal', title: '投资总额' }, { field: 'TenderStatus', title: '状态' }]);
            // The bids of the tender clicked above.
            var bids = solvotra.pagedTable('#bids', bidSvc + 'LoadGridDataByTenderKey', { orderby: 'Key', TenderKey: 0 }, [
                { field: 'Name', title: '名称' }, { field: 'BiddingDate', title: '投标日期', format: day }, { field: 'BiddingAddress', title: '投标地点' },
                { field: 'BiddingTotal', title: '投标金额' }, { field: 'BiddingStatus', title: '状态' }]);
            $('#tenders').on('click', 'tr[data-row]', function () {
                var r = tenders.selected();
                $('#tender').text(r.Name);
                bids.reload({ orderby: 'Key', TenderKey: r.Key });
            });
            $('#search').click(function () { tenders.reload({ orderby: 'Key', name: $('#name').val() }); });
            $('#addTender').click(function () { location.href = 'TenderInfoAdd.aspx'; });
            $('#editTender').click(function () { var r = pick(tenders); if (r) { location.href = 'TenderInfoUpdate.aspx?key=' + r.Key; } });
            // Deleting a tender deletes its bids, and deleting a bid deletes its contracts.
            $('#delTender').click(function () {
                var r = pick(tenders);
                if (r && confirm('删除 ' + r.Name + '?')) {
                    solvotra.callService(tenderSvc + 'DeleteTenderInfo', { Keys: String(r.Key) }, function () { tenders.reload(); bids.reload({ orderby: 'Key', TenderKey: 0 }); });
                }
            });
            $('#addBid').click(function () { var r = pick(tenders); if (r) { location.href = 'BiddingAdd.aspx?tenderKey=' + r.Key; } });
            $('#editBid').click(function () { var r = pick(bids); if (r) { location.href = 'BiddingUpdate.aspx?key=' + r.Key; } });
            $('#delBid').click(function () {
                var r = pick(bids);
                if (r && confirm('删除 ' + r.Name + '?')) { solvotra.callService(bidSvc + 'DeleteBidding', { Keys: String(r.Key) }, function () { bids.reload(); }); }
            });
            $('#contract').click(function () { var r = pick(bids); if (r) { location.href = 'ShowContractAdd.aspx?biddingKey=' + r.Key; } });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        标书名称 <input id="name" /> <button type="button" id="search">查询</button>
        <button type="button" id="addTender">添加标书</button> <button type="button" id="editTender">修改标书</button> <button type="button" id="delTender">删除标书</button>
    </div>
    <table id="tenders"></table>
    <h4>投标 Bids: <span id="tender"></span></h4>
    <div class="toolbar">
        <button type="button" id="addBid">添加投标</button> <button type="button" id="editBid">修改投标</button> <button type="button" id="delBid">删除投标</button>
        <button type="button" id="contract">签订合同</button>
    </div>
    <table id="bids"></table>
</asp:Content>
