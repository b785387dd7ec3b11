<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectEvaluationPreparation.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectEvaluationPreparation" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubProjectSurtableService.asmx/';
            var unitFields = ['UnitFullName', 'SuperiorDept', 'UnitSummary', 'UnitAddress', 'UnitWebSite', 'ZipCode', 'ResponsibleDept', 'OfficeAddress',
                'UnitMgr', 'UnitMgrPosition', 'UnitMgrTel', 'UnitMgrPhone', 'InfoMgr', 'InfoMgrPosition', 'InfoMgrTel', 'InfoMgrPhone', 'ResponsibleDeptSummary',
                'DeptMgr', 'DeptMgrTel', 'DeptMgrPhone', 'DeptMgrEmail', 'WorkMgr', 'WorkMgrTel', 'WorkMgrPhone', 'WorkMgrEmail'];
            var cia = ['ImportanceC', 'ImportanceI', 'ImportanceA'];
            // Survey sections: the columns are the arguments of Save<name>. A section is saved whole: Delete<name>, then Save<name> per row.
            // The document lists come from the imported workbook only and are saved row by row (by Key).
            var sections = [
                { name: 'InfoSystemSafeManageSituation', title: '信息系统安全管理情况 Information systems', fields: ['SystemName', 'ProtectionLevel', 'BusiSafeLevel', 'SystemSafeLevel', 'SystemSafeManageDeptBuild', 'SystemSafeManageDeptOperation', 'SystemSafeManageDeptUser', 'SystemServiceRange', 'ContainChildSystem'] },
                { name: 'InfoSystemSafeManagePersonSituation', title: '信息系统安全管理人员情况 Security staff', fields: ['SystemName', 'Department', 'Name', 'WorkContent', 'Position', 'Tel', 'Phone', 'Email', 'Remark'] },
                { name: 'PhysicalEnvironmentSituation', title: '信息系统主机房情况 Machine rooms', fields: ['Name', 'Location', 'RelateSystem'] },
                { name: 'NetTopology', title: '网络拓扑情况 Network topology', fields: ['NetName', 'Remark'] },
                { name: 'NetStructureSituation', title: '网络结构情况 Network structure', fields: ['NetRegionName', 'MainFunction', 'IpRange', 'ServerQuantity', 'TerminalQuantity', 'ConnectedNetRegion', 'InterconnectionDev', 'ManageDept', 'Remark'] },
                { name: 'NetRegionBoundarySituation', title: '网络区域边界划分情况 Region boundaries', fields: ['RegionName', 'BoundaryDevName', 'BoundaryDevIP', 'ConnectedNetRegion', 'ConnectedLineType', 'LineBandwidth', 'Remark'] },
                { name: 'NetDevSituation', title: '网络设备情况 Network devices', fields: ['NetDevName', 'Type', 'IP', 'MainPurpose', 'BelongtoNetRegion', 'Management', 'PhysicalLocation', 'IsHotBackup'].concat(cia) },
                { name: 'NetSafeDevSituation', title: '网络安全设备情况 Security devices', fields: ['NetDevName', 'Type', 'IP', 'MainPurpose', 'PhysicalLocation', 'BelongtoNetRegion', 'Management', 'IsHotBackup'].concat(cia) },
                { name: 'ServerDevSituation', title: '服务器情况 Servers', fields: ['ServerDevName', 'Type', 'IP', 'SystemVersion', 'DataBaseVersion', 'BusinessApplication', 'BusinessData', 'PhysicalLocation', 'BelongtoNetRegion', 'IsHotBackup'].concat(cia) },
                { name: 'TerminalDevSituation', title: '终端机情况 Terminals', fields: ['TerminalDevName', 'Type', 'IP', 'OperatingSystem', 'MainPurpose', 'PhysicalLocation', 'BelongtoNetRegion'].concat(cia) },
                { name: 'BusinessDataSituation', title: '业务数据情况 Business data', fields: ['BusinessDataName', 'BusinessApplication', 'DataQuantity', 'DataStorageDev', 'BackupMethod', 'BackupMode', 'BackupCycle', 'OffsiteSave'].concat(cia, ['Remark']) },
                { name: 'ApplicationSystemSituation', title: '应用系统情况 Application systems', fields: ['SystemName', 'BusinessData', 'MainPurpose', 'SoftwareName', 'MiddlewareName', 'Developers', 'csOrbs', 'DayRunning', 'UserAmount'].concat(cia) },
                { name: 'ManageDocumentSituation', title: '制度文档 Policy documents', fields: ['DocumentName', 'Remark'], byKey: true },
                { name: 'RecordDocumentSituation', title: '记录表单 Record forms', fields: ['DocumentName'], byKey: true },
                { name: 'EvidenceDocumentSituation', title: '证据文件 Evidence files', fields: ['DocumentName'], byKey: true }];
            function message(text) { $('#message').text(text || ''); }
            function subProj() { return +$('#SubProjKey').val() || 0; }
            $.each(unitFields, function (i, f) { $('<label/>').text(f + ' ').append($('<input type="text"/>').attr('name', f)).appendTo('#unit'); });
            $.each(sections, function (i, s) {
                var $f = $('<fieldset/>').attr('id', s.name).appendTo('#sections');
                $('<legend/>').text(s.title).appendTo($f);
                $('<div class="toolbar"/>').append(s.byKey ? '' : '<button type="button" class="add">新增行 Add row</button> ')
                    .append('<button type="button" class="save">保存本表 Save</button>').appendTo($f);
                $('<table/>').append($('<tr/>').append($.map(s.fields, function (n) { return $('<th/>').text(n)[0]; })).append(s.byKey ? '' : '<th></th>')).appendTo($f);
            });
            function addRow(s, row) {
                var $tr = $('<tr/>').attr('data-key', row.Key || 0).appendTo($('#' + s.name + ' table'));
                $.each(s.fields, function (j, n) { $('<td/>').append($('<input type="text" size="10"/>').attr('name', n).val(row[n] || '')).appendTo($tr); });
                if (!s.byKey) { $tr.append('<td><button type="button" class="remove">删除 Remove</button></td>'); }
            }
            function load() {
                $('#sections tr[data-key]').remove();
                $('#unit input').val('');
                if (!subProj()) { return; }
                solvotra.callService(svc + 'GetSurveyTableData', { SubProjKey: subProj() }, function (data) {
                    solvotra.fillForm('#unit', data.UnitBaseInfo);
                    $.each(sections, function (i, s) {
                        // Information systems with Flag 0 are the ones deleted (kept for their relations until the next save).
                        $.each(data[s.name], function (j, row) { if (s.name !== 'InfoSystemSafeManageSituation' || row.Flag === 1) { addRow(s, row); } });
                    });
                });
            }
            $('#sections').on('click', 'button.add', function () { addRow(sections[$(this).closest('fieldset').index()], {}); });
            $('#sections').on('click', 'button.remove', function () { $(this).closest('tr').remove(); });
            $('#sections').on('click', 'button.save', function () {
                var s = sections[$(this).closest('fieldset').index()], rows = $(this).closest('fieldset').find('tr[data-key]'), chain;
                if (!subProj()) { message('请选择子项目 / Choose a sub-project'); return; }
                chain = s.byKey ? $.when() : solvotra.callService(svc + 'Delete' + s.name, { SubProjKey: subProj() });
                rows.each(function () {
                    var p = solvotra.collectForm(this);
                    if (s.byKey) { p.Key = +$(this).data('key'); } else { p.SubProjKey = subProj(); }
                    chain = chain.then(function () { return solvotra.callService(svc + 'Save' + s.name, p); });
                });
                chain.then(function () { message(s.title + ' 已保存 / saved'); load(); });
            });
            $('#btnUnit').click(function () {
                if (!subProj()) { message('请选择子项目 / Choose a sub-project'); return; }
                solvotra.callService(svc + 'SaveUnitBaseInfo', $.extend(solvotra.collectForm('#unit'), { SubProjKey: subProj() }), function (ok) { message(ok ? '单位基本信息已保存 / Saved' : '保存失败 / Not saved'); });
            });
            // A form post of SubProjKey and the workbook (one sheet per section, first row the column names); it replaces every section.
            $('#btnImport').click(function () {
                if (!subProj() || !$('#file').val()) { message('请选择子项目和调研表文件 / Choose a sub-project and the survey workbook'); return; }
                $('#upload [name=SubProjKey]').val(subProj());
                $.ajax({ url: svc + 'ImportSurveyTableFile', type: 'POST', data: new FormData($('#upload')[0]), processData: false, contentType: false })
                    .done(function () { message('已导入 / Imported'); $('#file').val(''); load(); })
                    .fail(function (x) { message('导入失败 / Import failed: ' + x.statusText); });
            });
            // Accepting stage 2 (规划) moves the sub-project on to stage 3 (实施).
            $('#btnConfirm').click(function () {
                if (!subProj()) { message('请选择子项目 / Choose a sub-project'); return; }
                if (!confirm('确认规划阶段完成 Confirm stage 2 finished?')) { return; }
                solvotra.callService('/Services/Project/SubProjectService.asmx/ConfirmStageFinish', { SubProjectKey: subProj(), Stage: 2 }, function (ok) {
                    message(ok ? '已进入实施阶段 / Moved to stage 3' : '未确认（不在规划阶段）/ Not confirmed (not in stage 2)');
                });
            });
            $('#SubProjKey').change(function () { message(''); load(); });
            solvotra.fillSelect('#SubProjKey', '/Services/Project/SubProjectService.asmx/GetAllSubProject', {}).then(function () {
                $('#SubProjKey').val(solvotra.query('key') || '').change();
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <form id="upload" class="toolbar" enctype="multipart/form-data" onsubmit="return false;">
        子项目 Sub-project <select id="SubProjKey"><option value="">--</option></select>
        <input type="hidden" name="SubProjKey" />
        调研表 Survey workbook <input type="file" name="file" id="file" accept=".xls,.xlsx" />
        <button type="button" id="btnImport">导入 Import</button>
        <button type="button" id="btnConfirm">确认规划完成 Confirm stage finished</button>
    </form>
    <fieldset>
        <legend>单位基本信息 Unit</legend>
        <div id="unit"></div>
        <button type="button" id="btnUnit">保存 Save</button>
    </fieldset>
    <div id="sections"></div>
    <div id="message" class="message"></div>
</asp:Content>
