<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="SubProjectUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            solvotra.fillSelect('[name=ProjectKey]', '/Services/Project/ProjectService.asmx/GetAllProject').then(function () {
                solvotra.callService(svc + 'GetSubProjectByKey', { Key: solvotra.query('key') }, function (x) { solvotra.fillForm('#form', x); });
            });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Code || !a.Name || !a.ProjectKey || !a.StartDate || !a.StopDate) { message('编码 Code, 名称 Name, 项目 Project, 开始 StartDate, 结束 StopDate 必填 required'); return; }
                solvotra.callService(svc + 'ajaxUpdateValid', { Key: a.Key, DBField: 'Code', Value: a.Code }, function (valid) {
                    if (!valid) { message('编码已存在 Code already used'); return; }
                    solvotra.callService(svc + 'UpdateSubProject', a, function (ok) {
                        if (ok) { location.href = 'SubProjectManage.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='SubProjectManage.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>编码 Code * <input name="Code" /></label>
        <label>名称 Name * <input name="Name" /></label>
        <label>项目 ProjectKey * <select name="ProjectKey"></select></label>
        <label>类型 TypeKey <input name="TypeKey" type="number" min="0" /></label>
        <label>开始日期 StartDate * <input name="StartDate" placeholder="yyyy-mm-dd" /></label>
        <label>结束日期 StopDate * <input name="StopDate" placeholder="yyyy-mm-dd" /></label>
        <label>阶段 StageType <select name="StageType"><option value="1">1 立项</option><option value="2">2 规划</option><option value="3">3 实施</option><option value="4">4 收尾</option></select></label>
        <label>进度 ProgressKey <input name="ProgressKey" type="number" min="0" /></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
