<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ProjectPlanFileAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Business.ProjectPlanFileAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Business/ProjectPlanFileService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=PlanProjectKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject'),
                   solvotra.fillSelect('[name=EmployeeKey]', '/Services/Platform/EmployeeService.asmx/GetAllEmployee'));
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || !a.PlanProjectKey) { message('编号 Code, 名称 Name, 计划项目 Plan project 必填 required'); return; }
                // The Code must not belong to another row (AjaxValidate gives the owner's key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('编号已存在 Code already used'); return; }
                    solvotra.callService(svc + 'AddProjectPlanFile', a, function (ok) {
                        if (ok) { location.href = 'ProjectPlanFileManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='ProjectPlanFileManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <label>编号 Code * <input name="Code" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>计划项目 PlanProjectKey * <select name="PlanProjectKey"></select></label>
        <label>负责员工 EmployeeKey <select name="EmployeeKey"><option value="0">(无 none)</option></select></label>
        <label>评审状态 ReviewStatusKey <input name="ReviewStatusKey" type="number" value="0" /></label>
        <label>摘要 Summary <textarea name="Summary"></textarea></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
