<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectImpl.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectImpl" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Project/SubProjectService.asmx/';
        $(function () {
            // Sub-projects in stage 3 (实施); accepting the stage moves one on to stage 4 (收尾).
            var grid = solvotra.pagedTable('#grid', svc + 'LoadGridDataOfSubProjectManage',
                { orderby: 'Key', Name: '', StageType: 3, ProgressKey: -1, ProjectName: '' },
                [{ field: 'Code', title: '编码' }, { field: 'Name', title: '名称' }, { field: 'StartDate', title: '开始' }, { field: 'StopDate', title: '结束' }, { field: 'ProgressKey', title: '进度' }]);
            $('#confirm').click(function () {
                var r = grid.selected();
                if (!r) { alert('请选择一行 Select a row'); return; }
                if (!confirm('确认 ' + r.Name + ' 实施阶段完成 Confirm stage 3 finished?')) { return; }
                solvotra.callService(svc + 'ConfirmStageFinish', { SubProjectKey: r.Key, Stage: 3 }, function (ok) {
                    $('#msg').text(ok ? '已进入收尾阶段 Moved to stage 4' : '未确认 Not confirmed');
                    grid.reload();
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar"><button type="button" id="confirm">确认实施完成 Confirm stage finished</button></div>
    <table id="grid"></table>
    <div id="msg" class="message"></div>
</asp:Content>
