<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="PlanProjectUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.PlanProjectUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/PlanProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=CustomerKey]', '/Services/Business/CustomerService.asmx/GetAllCustomer'),
                   solvotra.fillSelect('[name=EmployeeKey]', '/Services/Platform/EmployeeService.asmx/GetAllEmployee')).then(function () { solvotra.callService(svc + 'GetPlanProjectByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); }); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.CustomerKey) { message('名称 Name, 客户 Customer 必填 required'); return; }
                // The Name must not belong to another row (ajaxAddValid gives the owner's key or -1).
                solvotra.callService(svc + 'ajaxAddValid', { DBField: 'Name', Value: a.Name }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('计划项目已存在 Plan project already exists'); return; }
                    solvotra.callService(svc + 'UpdatePlanProject', a, function (ok) {
                        if (ok) { location.href = 'PlanProjectManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='PlanProjectManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>客户 CustomerKey * <select name="CustomerKey"></select></label>
        <label>负责员工 EmployeeKey <select name="EmployeeKey"><option value="0">(无 none)</option></select></label>
        <label>项目经理 Manager <input name="Manager" /></label>
        <label>项目类型 ProjectType <input name="ProjectType" type="number" min="0" max="255" value="0" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
