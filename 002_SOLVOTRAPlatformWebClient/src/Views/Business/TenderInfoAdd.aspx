<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="TenderInfoAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.TenderInfoAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/TenderInfoService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=PlanProjectKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject'));
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.OffDate || !a.BidOpenDate) { message('标书名称 Name, 报价日期 OffDate, 开标日期 BidOpenDate 必填 required'); return; }
                // The Name must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('标书已存在 Tender already exists'); return; }
                    solvotra.callService(svc + 'AddTenderInfo', a, function (ok) {
                        if (ok) { location.href = 'BiddingManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='BiddingManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>标书名称 Name * <input name="Name" /></label>
        <label>招标中心 TenderCenter <input name="TenderCenter" /></label>
        <label>代理机构 ProxyOran <input name="ProxyOran" /></label>
        <label>报价日期 OffDate * <input name="OffDate" placeholder="yyyy-mm-dd" /></label>
        <label>开标日期 BidOpenDate * <input name="BidOpenDate" placeholder="yyyy-mm-dd" /></label>
        <label>开标地点 TenderAddress <input name="TenderAddress" /></label>
        <label>计划项目 PlanProjectKey <select name="PlanProjectKey"><option value="0">(无 none)</option></select></label>
        <label>招标方式 TenderType <input name="TenderType" type="number" min="0" max="255" value="0" /></label>
        <label>标书状态 TenderStatus <input name="TenderStatus" type="number" min="0" max="255" value="0" /></label>
        <label>投资总额 TenderTotal <input name="TenderTotal" value="0" /></label>
        <label>联系人 ContactName <input name="ContactName" /></label>
        <label>联系方式 ContactMode <input name="ContactMode" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
