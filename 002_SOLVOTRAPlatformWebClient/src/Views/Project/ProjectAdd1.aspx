<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ProjectAdd1.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjectAdd1" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/ProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.fillSelect('[name=PlanProjKey]', '/Services/Business/PlanProjectService.asmx/GetAllPlanProject');
            solvotra.fillSelect('[name=ManagerKey], [name=BusiMgrKey]', '/Services/Platform/ComUserService.asmx/GetAllUser');
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || !a.StartDate || !a.StopDate) { message('编码 Code, 名称 Name, 开始 StartDate, 结束 StopDate 必填 required'); return; }
                // The Code must be new (ajaxAddValid gives the owner's key or -1).
                solvotra.callService(svc + 'ajaxAddValid', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1) { message('编码已存在 Code already used'); return; }
                    solvotra.callService(svc + 'AddProject', a, function (ok) {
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
        <label>编码 Code * <input name="Code" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>计划项目 PlanProjKey <select name="PlanProjKey"><option value="0">(无 none)</option></select></label>
        <label>项目经理 ManagerKey <select name="ManagerKey"></select></label>
        <label>商务经理 BusiMgrKey <select name="BusiMgrKey"></select></label>
        <label>已立项 IsApproval <select name="IsApproval"><option value="1">是 yes</option><option value="0">否 no</option></select></label>
        <label>开始日期 StartDate * <input name="StartDate" placeholder="yyyy-mm-dd" /></label>
        <label>结束日期 StopDate * <input name="StopDate" placeholder="yyyy-mm-dd" /></label>
        <label>进度 ProgressKey <input name="ProgressKey" type="number" min="0" value="0" /></label>
        <label>描述 Description <textarea name="Description"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
