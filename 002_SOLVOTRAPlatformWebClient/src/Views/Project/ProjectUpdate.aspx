<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ProjectUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjectUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/ProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            $.when(solvotra.fillSelect('[name=PlanProjKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject'),
                   solvotra.fillSelect('[name=ManagerKey], [name=BusiMgrKey]', '/Services/Platform/ComUserService.asmx/GetAllUser')).then(function () {
                solvotra.callService(svc + 'GetProjectByKey', { Key: solvotra.query('key') }, function (x) {
                    solvotra.fillForm('#form', x);
                    // Only the project's manager changes it.
                    solvotra.callService(svc + 'IsManager', { UserKey: x.ManagerKey }, function (yes) {
                        if (!yes) { $('#save').prop('disabled', true); message('只有项目经理可以修改 Only the project manager may change it'); }
                    });
                });
            });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || !a.StartDate || !a.StopDate) { message('编码 Code, 名称 Name, 开始 StartDate, 结束 StopDate 必填 required'); return; }
                solvotra.callService(svc + 'ajaxUpdateValid', { Key: a.Key, DBField: 'Code', Value: a.Code }, function (valid) {
                    if (!valid) { message('编码已存在 Code already used'); return; }
                    solvotra.callService(svc + 'UpdateProject', a, function (ok) {
                        if (ok) { location.href = 'ProjectManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='ProjectManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>编码 Code * <input name="Code" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>计划项目 PlanProjKey <select name="PlanProjKey"><option value="0">(无 none)</option></select></label>
        <label>项目经理 ManagerKey <select name="ManagerKey"></select></label>
        <label>商务经理 BusiMgrKey <select name="BusiMgrKey"></select></label>
        <label>已立项 IsApproval <select name="IsApproval"><option value="1">是 yes</option><option value="0">否 no</option></select></label>
        <label>开始日期 StartDate * <input name="StartDate" placeholder="yyyy-mm-dd" /></label>
        <label>结束日期 StopDate * <input name="StopDate" placeholder="yyyy-mm-dd" /></label>
        <label>进度 ProgressKey <input name="ProgressKey" type="number" min="0" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
