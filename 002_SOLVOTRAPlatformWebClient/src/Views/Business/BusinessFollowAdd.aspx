<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="BusinessFollowAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.BusinessFollowAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/BusinessFollowService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=CustomerKey]', '/Services/Business/CustomerService.asmx/GetAllCustomer'),
                   solvotra.fillSelect('[name=ProjectKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject'),
                   solvotra.fillSelect('[name$=EmployeeKey]', '/Services/Platform/EmployeeService.asmx/GetAllEmployee'));
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.CustomerKey || !a.ContactDate || !a.ContactMan) { message('客户 Customer, 联系日期 ContactDate, 联系人 ContactMan 必填 required'); return; }
                solvotra.callService(svc + 'AddBusinessFollow', a, function (ok) {
                    if (ok) { location.href = 'BusinessFollowManage.aspx'; } else { message('保存失败 Not saved'); }
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='BusinessFollowManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>客户 CustomerKey * <select name="CustomerKey"></select></label>
        <label>计划项目 ProjectKey <select name="ProjectKey"><option value="0">(无 none)</option></select></label>
        <label>联系日期 ContactDate * <input name="ContactDate" placeholder="yyyy-mm-dd" /></label>
        <label>业务形式 BusinessForms <input name="BusinessForms" type="number" min="0" max="255" value="0" /></label>
        <label>联系人 ContactMan * <input name="ContactMan" /></label>
        <label>联系部门 ContactDept <input name="ContactDept" /></label>
        <label>商务人员 BusiEmployeeKey <select name="BusiEmployeeKey"><option value="0">(无 none)</option></select></label>
        <label>技术人员 TechnicalEmployeeKey <select name="TechnicalEmployeeKey"><option value="0">(无 none)</option></select></label>
        <label>业务进展 BusinessProgress <textarea name="BusinessProgress"></textarea></label>
        <label>需求 Require <textarea name="Require"></textarea></label>
        <label>困难 Difficulties <textarea name="Difficulties"></textarea></label>
        <label>竞争对手 Competitors <textarea name="Competitors"></textarea></label>
        <label>竞争情况 CompetitiveConditions <textarea name="CompetitiveConditions"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
