<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectFinish.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectFinish" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        $(function () {
            // Sub-projects in stage 4 (收尾): finish one (progress, closing note), then accept the stage.
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfSubProjectManage',
                { orderby: 'Key', Name: '', StageType: 4, ProgressKey: -1, ProjectName: '' },
                [{ field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'ProgressKey', title: '进度' }, { field: 'ClosedDetail', title: '收尾说明' }]);
            function selected() { var r = grid.selected(); if (!r) { alert('请选择一行 Select a row'); } return r; }
            $('#finish').click(function () { var r = selected(); if (r) { location.href = 'FinishSubProject.aspx?key=' + r.Key; } });
            $('#confirm').click(function () {
                var r = selected();
                if (!r || !confirm('确认 ' + r.Name + ' 收尾阶段完成 Confirm stage 4 finished?')) { return; }
                solvotra.callService(svc + 'ConfirmStageFinish', { SubProjectKey: r.Key, Stage: 4 }, function (ok) {
                    $('#msg').text(ok ? '收尾阶段已验收 Stage 4 accepted' : '未确认 Not confirmed');
                    grid.reload();
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar"><button type="button" id="finish">结束子项目 Finish</button> <button type="button" id="confirm">确认收尾完成 Confirm stage finished</button></div>
    <table id="grid"></table>
    <div id="msg" class="message"></div>
</asp:Content>
