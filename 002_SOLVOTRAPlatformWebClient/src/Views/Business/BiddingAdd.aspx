<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="BiddingAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.BiddingAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/BiddingService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=TenderKey]', '/Services/Business/TenderInfoService.asmx/GetAllTenderInfo'),
                   solvotra.fillSelect('[name=EmployeeKey]', '/Services/Platform/EmployeeService.asmx/GetAllEmployee'),
                   solvotra.fillSelect('[name=PlanProjectKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject')).then(function () { $('[name=TenderKey]').val(solvotra.query('tenderKey')); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.TenderKey || !a.BiddingDate) { message('名称 Name, 标书 Tender, 投标日期 BiddingDate 必填 required'); return; }
                // The Name must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('投标已存在 Bid already exists'); return; }
                    solvotra.callService(svc + 'AddBidding', a, function (ok) {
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
        <label>名称 Name * <input name="Name" /></label>
        <label>标书 TenderKey * <select name="TenderKey"></select></label>
        <label>投标日期 BiddingDate * <input name="BiddingDate" placeholder="yyyy-mm-dd" /></label>
        <label>投标地点 BiddingAddress <input name="BiddingAddress" /></label>
        <label>投标金额 BiddingTotal <input name="BiddingTotal" value="0" /></label>
        <label>负责员工 EmployeeKey <select name="EmployeeKey"><option value="0">(无 none)</option></select></label>
        <label>计划项目 PlanProjectKey <select name="PlanProjectKey"><option value="0">(无 none)</option></select></label>
        <label>投标状态 BiddingStatus <input name="BiddingStatus" type="number" min="0" max="255" value="0" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
