<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="DataStatistics.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.DataStatistics" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var solution = '/Services/Project/SubProjectSolutionService.asmx/', svc = '/Services/Project/SubProjectWorkInstructionService.asmx/';
            // Per work instruction of the sub-project: how many checked items accord, do not, or partly accord.
            function load() {
                var $t = $('#stats').html('<tr><th>作业指导书 Work instruction</th><th>对象 Object</th><th>符合 Accord</th><th>不符合 Not</th><th>部分符合 Partly</th></tr>');
                if (!$('#SubProjKey').val()) { return; }
                solvotra.callService(solution + 'LoadWorkInstruGridData', { pageIndex: 0, pageSize: 1000, orderby: 'Key ASC', SubProjectKey: +$('#SubProjKey').val() }, function (data) {
                    $.when.apply($, $.map(data.rows, function (w) {
                        // Every row of the answer carries the instruction's totals; none when it has no items.
                        return solvotra.callService(svc + 'ReportDataStatistics', { WorkInstrKey: w.Key }, function (rows) {
                            var s = rows[0] || { accord: 0, notaccord: 0, partaccord: 0 };
                            w.counts = [s.accord, s.notaccord, s.partaccord];
                        });
                    })).then(function () {
                        $.each(data.rows, function (i, w) {
                            var $tr = $('<tr/>').appendTo($t);
                            $('<td/>').text(w.Name).appendTo($tr);
                            $('<td/>').text(w.ObjectName || '').appendTo($tr);
                            $.each(w.counts, function (j, n) { $('<td/>').text(n).appendTo($tr); });
                        });
                    });
                });
            }
            $('#SubProjKey').change(load);
            solvotra.fillSelect('#SubProjKey', '/Services/Project/SubProjectService.asmx/GetAllSubProject', {}).then(function () {
                $('#SubProjKey').val(solvotra.query('key') || '');
                load();
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">子项目 Sub-project <select id="SubProjKey"><option value="">--</option></select></div>
    <table id="stats"></table>
</asp:Content>
