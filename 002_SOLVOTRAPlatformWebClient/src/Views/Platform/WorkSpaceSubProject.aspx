<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPortlet.Master" AutoEventWireup="true" CodeBehind="WorkSpaceSubProject.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.WorkSpaceSubProject" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // Sub-projects with their stage; a stage name opens that stage's screen in the main window.
            var stages = ['', '立项', '规划', '实施', '收尾'], pages = ['', 'SubProjectEntry', 'SubProjectEvaluationPreparation', 'SubProjectImpl', 'SubProjectFinish'];
            solvotra.pagedTable('#grid', '/Services/Project/SubProjectService.asmx/LoadGridDataOfSubProjectManage',
                { orderby: 'StopDate', Name: '', StageType: -1, ProgressKey: -1, ProjectName: '' },
                [{ field: 'Name', title: '子项目' }, { field: 'StopDate', title: '结束' }, { field: 'StageType', title: '阶段', format: function (v) {
                    return pages[v] ? '<a href="/Views/Project/' + pages[v] + '.aspx">' + stages[v] + '</a>' : v;
                } }, { field: 'ProgressKey', title: '进度' }], 5);
            $('#grid').on('click', 'a', function (e) {
                if (top.openScreen) { e.preventDefault(); top.openScreen($(this).text(), $(this).attr('href')); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <table id="grid"></table>
</asp:Content>
