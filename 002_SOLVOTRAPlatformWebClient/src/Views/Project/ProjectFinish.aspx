<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ProjectFinish.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.ProjectFinish" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/ProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            var key = solvotra.query('key');
            solvotra.callService(svc + 'GetProjectByKey', { Key: key }, function (x) {
                $('#title').text(x.Code + ' ' + x.Name);
                solvotra.fillForm('#form', x);
            });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                // A project is closed (progress 2) only when every sub-project is finished (progress 2).
                solvotra.callService('/Services/Project/SubProjectService.asmx/CheckSubProjectState', { key: key }, function (done) {
                    if (a.ProgressKey == 2 && !done) { message('子项目未全部完成 Not all sub-projects are finished'); return; }
                    solvotra.callService(svc + 'FinishProject', { key: key, ProgressKey: a.ProgressKey, ClosedDetail: a.ClosedDetail }, function (ok) {
                        if (ok) { location.href = 'ProjectFinishList.aspx'; } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='ProjectFinishList.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3 id="title"></h3>
    <div id="form">
        <label>进度 ProgressKey (2 = 完成 finished) <input name="ProgressKey" type="number" min="0" /></label>
        <label>收尾说明 ClosedDetail <textarea name="ClosedDetail"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
