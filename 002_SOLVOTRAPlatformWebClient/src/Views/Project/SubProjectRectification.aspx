<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectRectification.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectRectification" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/', columns = [], cells = {}, rowCount = 0;
            function message(text) { $('#message').text(text || ''); }
            function subProj() { return +$('#SubProjKey').val(); }
            // The matrix of a template: its main tables are column groups, their fields the columns; a row
            // (RowIndex) runs across every main table of the sub-project.
            function load() {
                var templateKey = +$('#TemplateKey').val();
                columns = []; cells = {}; rowCount = 0;
                $('#matrix').empty();
                if (!subProj() || !templateKey) { return; }
                solvotra.callService(svc + 'LoadGridDataOfMainByKey', { pageIndex: 0, pageSize: 1000, orderby: 'Sort ASC', title: '', templateType: -1, key: templateKey }, function (data) {
                    var mains = data.rows;
                    $.when.apply($, $.map(mains, function (m) {
                        return $.when(
                            solvotra.callService(svc + 'GetAllRectField', { TemplateKey: m.Key }, function (fields) {
                                m.fields = fields.sort(function (a, b) { return a.Sort - b.Sort; });
                            }),
                            solvotra.callService(svc + 'GetSubProjectRecordMultyTableByTemplateKey', { TemplateKey: m.Key, SubProjKey: subProj() }, function (t) {
                                rowCount = Math.max(rowCount, t.total);
                                $.each(t.rows, function (i, row) { $.each(row, function (k, v) { cells[row.rowindex + '_' + k] = v; }); });
                            }));
                    })).then(function () { render(mains); });
                });
            }
            function render(mains) {
                var $t = $('#matrix'), $h1 = $('<tr/>').appendTo($t), $h2 = $('<tr/>').appendTo($t);
                $.each(mains, function (i, m) {
                    $('<th/>').attr('colspan', Math.max(1, m.fields.length)).text(m.Title).appendTo($h1);
                    $.each(m.fields, function (j, f) { columns.push(f); $('<th/>').text(f.Name).appendTo($h2); });
                });
                $('<th rowspan="2"/>').appendTo($h1);
                for (var i = 0; i < rowCount; i++) {
                    // Rows emptied by a delete are left out.
                    if ($.grep(columns, function (f) { return cells[i + '_' + f.Key]; }).length) { addRow(i); }
                }
            }
            function addRow(index) {
                var $tr = $('<tr/>').attr('data-index', index).appendTo('#matrix');
                $.each(columns, function (j, f) { $('<td/>').append($('<input type="text"/>').attr('data-field', f.Key).val(cells[index + '_' + f.Key] || '')).appendTo($tr); });
                $('<td><button type="button" class="save">保存 Save</button> <button type="button" class="delete">删除 Delete</button></td>').appendTo($tr);
            }
            $('#btnAddRow').click(function () {
                if (!columns.length) { message('请先选择子项目和有字段的模板 / Choose a sub-project and a template with fields'); return; }
                addRow(rowCount++);
            });
            // Each cell is one record (sub-project, field, row): updated when it exists, else added.
            $('#matrix').on('click', 'button.save', function () {
                var index = +$(this).closest('tr').data('index'), chain = $.when();
                $(this).closest('tr').find('input[data-field]').each(function () {
                    var field = +$(this).data('field'), content = $(this).val();
                    chain = chain.then(function () {
                        return solvotra.callService(svc + 'GetRectRecordKey', { SubProjKey: subProj(), MainKey: field, RowIndex: index }).then(function (r) {
                            return r.d ? solvotra.callService(svc + 'UpdateSubProjectRectContent', { RecordKey: r.d, Content: content })
                                : solvotra.callService(svc + 'AddSubProjectRectContent', { SubProjKey: subProj(), MainKey: field, Content: content, RowIndex: index });
                        });
                    });
                });
                chain.then(function () { message('已保存 / Saved'); load(); });
            });
            $('#matrix').on('click', 'button.delete', function () {
                var index = +$(this).closest('tr').data('index');
                if (confirm('删除此行 / Delete this row?')) {
                    solvotra.callService(svc + 'DeleteSubProjectRectContent', { SubProjKey: subProj(), RowIndex: index }, function () { message(''); load(); });
                }
            });
            // The template a sub-project has records under is chosen for it (-1: none yet).
            $('#SubProjKey').change(function () {
                if (!subProj()) { load(); return; }
                solvotra.callService(svc + 'GetRectRectiMasterKey', { SubProjKey: subProj() }, function (key) {
                    if (key !== -1) { $('#TemplateKey').val(key); }
                    load();
                });
            });
            $('#TemplateKey').change(load);
            $.when(
                solvotra.fillSelect('#SubProjKey', '/Services/Project/SubProjectService.asmx/GetAllSubProject', {}),
                solvotra.callService(svc + 'LoadGridDataOfTemplate', { pageIndex: 0, pageSize: 1000, orderby: 'Sort ASC', title: '' }, function (data) {
                    $.each(data.rows, function (i, t) { $('<option/>').val(t.Key).text(t.Title).appendTo('#TemplateKey'); });
                })
            ).then(function () { $('#SubProjKey').val(solvotra.query('key') || '').change(); });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        子项目 Sub-project <select id="SubProjKey"><option value="">--</option></select>
        整改矩阵模板 Template <select id="TemplateKey"><option value="">--</option></select>
        <button type="button" id="btnAddRow">新增行 Add row</button>
    </div>
    <table id="matrix"></table>
    <div id="message" class="message"></div>
</asp:Content>
