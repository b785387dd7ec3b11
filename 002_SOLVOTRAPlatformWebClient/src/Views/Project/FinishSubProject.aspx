<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="FinishSubProject.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.FinishSubProject" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        function message(text) { $('#msg').text(text); }
        $(function () {
            var key = solvotra.query('key'), sub;
            solvotra.callService(svc + 'GetSubProjectByKey', { Key: key }, function (x) {
                sub = x; $('#title').text(x.Code + ' ' + x.Name);
                solvotra.fillForm('#form', x);
            });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                solvotra.callService(svc + 'FinishSubProject', { key: key, ProgressKey: a.ProgressKey, ClosedDetail: a.ClosedDetail }, function (ok) {
                    if (!ok) { message('保存失败 Not saved'); return; }
                    // Tells whether every sub-project of the project is now finished (progress 2).
                    solvotra.callService(svc + 'CheckSubProjectState', { key: sub.ProjectKey }, function (done) {
                        message('已保存 Saved. ' + (done ? '项目的子项目已全部完成，可以收尾项目 All sub-projects of the project are finished'
                                                        : '项目还有未完成的子项目 The project still has unfinished sub-projects'));
                    });
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="location.href='SubProjectFinish.aspx'">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <h3 id="title"></h3>
    <div id="form">
        <label>进度 ProgressKey (2 = 完成 finished) <input name="ProgressKey" type="number" min="0" /></label>
        <label>收尾说明 ClosedDetail <textarea name="ClosedDetail"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
