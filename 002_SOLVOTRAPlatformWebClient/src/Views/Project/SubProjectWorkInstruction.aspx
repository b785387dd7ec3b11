<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectWorkInstruction.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectWorkInstruction" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var solution = '/Services/Project/SubProjectSolutionService.asmx/', svc = '/Services/Project/SubProjectWorkInstructionService.asmx/';
            var download = '/Services/Project/DocumentService.asmx/DownLoadFile?FileKey=', current = null;
            function message(text) { $('#message').text(text || ''); }
            function file(v) { return v ? '<a href="' + download + v + '">下载 Download</a>' : ''; }
            function args() { return { orderby: 'Key ASC', SubProjectKey: +$('#SubProjKey').val() || 0 }; }
            var grid = solvotra.pagedTable('#grid', solution + 'LoadWorkInstruGridData', args(), [
                { field: 'Name', title: '作业指导书 Work instruction' }, { field: 'ObjectName', title: '测评对象 Object' },
                { field: 'Status', title: '状态 State', format: function (v) { return v === 1 ? '已报审 Reported' : '未报审 Open'; } },
                { field: 'DocumentFileKey', title: '作业指导书文档 Document', format: file },
                { field: 'RecordFileKey', title: '现场记录表 Field record', format: file }]);
            $('#SubProjKey').change(function () { current = null; $('#record').hide(); grid.reload(args()); });
            // Builds the instructions (and their documents) anew from the selected objects and the survey tables.
            $('#btnCreate').click(function () {
                if (!$('#SubProjKey').val()) { message('请选择子项目 / Choose a sub-project'); return; }
                if (confirm('重新生成全部作业指导书? 原有的将被删除 / Rebuild all work instructions? The present ones are deleted.')) {
                    message('生成中 / Building...');
                    solvotra.callService(solution + 'CreateWorkInstru', { SubProjectKey: +$('#SubProjKey').val() }, function () { message('已生成 / Built'); grid.reload(); });
                }
            });
            function selected() { var r = grid.selected(); message(r ? '' : '请选择一行 / Select a row'); return r; }
            $('#btnDelete').click(function () {
                var r = selected();
                if (r && confirm('删除 / Delete ' + r.Name + '?')) {
                    solvotra.callService(solution + 'DeleteWorkInstru', { WorkInstrKeys: String(r.Key) }, function () { $('#record').hide(); grid.reload(); });
                }
            });
            // Field record: the instruction's units and their check items, one flat list linked by _parentId.
            $('#btnRecord').click(function () {
                current = selected();
                if (!current) { return; }
                solvotra.callService(svc + 'GetWorkInstrJsonData', { WorkInstrKey: current.Key }, function (data) {
                    var $t = $('#items').html('<tr><th>检查项 Item</th><th>检查方法 Process</th><th>预期结果 Expected</th><th>现场记录 Scene</th><th>符合情况 Accord</th><th>问题描述 Problem</th></tr>');
                    $.each(data.rows, function (i, row) {
                        if (/^Unit_/.test(row.Key)) { $('<tr><th colspan="6"></th></tr>').find('th').text(row.Name).end().appendTo($t); }
                        if (!/^Item_/.test(row.Key)) { return; }
                        var $tr = $('<tr/>').attr('data-key', row.Key.substring(5)).appendTo($t);
                        $.each([row.Name, row.Process, row.Result], function (j, v) { $('<td/>').text(v || '').appendTo($tr); });
                        $('<td><textarea name="Scene" rows="2"></textarea></td>').appendTo($tr).find('textarea').val(row.Scene || '');
                        $('<td><select name="Accord"><option value="0"></option><option value="1">符合</option><option value="2">不符合</option><option value="3">部分符合</option><option value="4">不适用</option></select></td>')
                            .appendTo($tr).find('select').val(row.Accord || '0');
                        $('<td><textarea name="Description" rows="2"></textarea></td>').appendTo($tr).find('textarea').val(row.Description || '');
                    });
                    $('#recordName').text(current.Name + (current.ObjectName ? ' (' + current.ObjectName + ')' : ''));
                    $('#record').show();
                });
            });
            $('#btnSave').click(function () {
                var chain = $.when();
                $('#items tr[data-key]').each(function () {
                    var $tr = $(this), item = { Key: +$tr.data('key'), Scene: $tr.find('[name=Scene]').val(), Accord: +$tr.find('[name=Accord]').val(), Description: $tr.find('[name=Description]').val() };
                    chain = chain.then(function () { return solvotra.callService(svc + 'SaveReportSubProjectItem', item); });
                });
                chain.then(function () { message('已保存 / Saved'); });
            });
            $('#btnReport').click(function () {
                if (current && confirm('报审 / Report ' + current.Name + '?')) {
                    solvotra.callService(svc + 'SetReportStatus', { Key: current.Key }, function (ok) { message(ok ? '已报审 / Reported' : '报审失败 / Not reported'); grid.reload(); });
                }
            });
            solvotra.fillSelect('#SubProjKey', '/Services/Project/SubProjectService.asmx/GetAllSubProject', {}).then(function () {
                $('#SubProjKey').val(solvotra.query('key') || '').change();
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        子项目 Sub-project <select id="SubProjKey"><option value="">--</option></select>
        <button type="button" id="btnCreate">生成作业指导书 Build</button> <button type="button" id="btnDelete">删除 Delete</button>
        <button type="button" id="btnRecord">填写现场记录 Field record</button>
    </div>
    <table id="grid"></table>
    <fieldset id="record" style="display:none">
        <legend>现场记录 Field record: <b id="recordName"></b></legend>
        <div class="toolbar"><button type="button" id="btnSave">保存 Save</button> <button type="button" id="btnReport">报审 Report</button></div>
        <table id="items"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
