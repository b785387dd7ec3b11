<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectReport.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectReport" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubProjectReportService.asmx/', problem = null, threats = [];
            function message(text) { $('#message').text(text || ''); }
            function keys() { return { SubProjectKey: +$('#SubProjKey').val() || 0, SystemKey: +$('#SystemKey').val() || 0 }; }
            function need(row) { message(row ? '' : '请选择一行 / Select a row'); return row; }
            // Assets of the chosen information system, rated for confidentiality, integrity and availability.
            var properties = solvotra.pagedTable('#properties', svc + 'LoadPropertyGridData', $.extend({ orderby: 'Key ASC' }, keys()), [
                { field: 'Name', title: '资产 Asset' }, { field: 'ImportanceC', title: 'C' }, { field: 'ImportanceI', title: 'I' }, { field: 'ImportanceA', title: 'A' }]);
            // Problems: the items of the field records found not or partly in accord.
            var problems = solvotra.pagedTable('#problems', svc + 'LoadProblemGridData', $.extend({ orderby: 'Key ASC' }, keys()), [
                { field: 'ObjectName', title: '对象 Object' }, { field: 'Name', title: '问题 Problem' }, { field: 'Value', title: '风险值 Value' }]);
            function reload() { problem = null; $('#problem').hide(); properties.reload($.extend({ orderby: 'Key ASC' }, keys())); problems.reload($.extend({ orderby: 'Key ASC' }, keys())); }
            $('#SubProjKey').change(function () {
                $('#SystemKey').empty();
                solvotra.callService('/Services/Project/SubProjectSolutionService.asmx/GetSystemRelationTree', { SubProjectKey: keys().SubProjectKey }, function (systems) {
                    $.each(systems || [], function (i, s) { $('<option/>').val(s.id).text(s.text).appendTo('#SystemKey'); });
                    if (solvotra.query('system')) { $('#SystemKey').val(solvotra.query('system')); }
                    reload();
                });
            });
            $('#SystemKey').change(reload);
            function needSystem() { if (!keys().SystemKey) { message('请选择子项目和信息系统 / Choose a sub-project and a system'); } return keys().SystemKey; }
            $('#btnImportProperty').click(function () {
                if (needSystem() && confirm('按调研表重新导入资产? / Import the assets again from the survey tables?')) {
                    solvotra.callService(svc + 'ImportProperty', keys(), function () { properties.reload(); });
                }
            });
            $('#btnAddProperty').click(function () { if (needSystem()) { location.href = 'SubProjectPropertyAdd.aspx?key=' + keys().SubProjectKey + '&system=' + keys().SystemKey; } });
            $('#btnUpdateProperty').click(function () { var r = need(properties.selected()); if (r) { location.href = 'SubProjectPropertyUpdate.aspx?key=' + r.Key; } });
            $('#btnDeleteProperty').click(function () {
                var r = need(properties.selected());
                if (r && confirm('删除资产 / Delete ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteProperty', { Keys: String(r.Key) }, function () { properties.reload(); }); }
            });
            $('#btnImportProblem').click(function () {
                if (needSystem() && confirm('按现场记录重新导入问题? 原有关联将被删除 / Import the problems again from the field records? Their links are removed.')) {
                    solvotra.callService(svc + 'ImportProblem', keys(), function () { reload(); });
                }
            });
            $('#btnValue').click(function () {
                var r = need(problems.selected());
                if (r) { solvotra.callService(svc + 'SetProblemValue', { ProblemKey: r.Key, Value: $('#value').val() }, function () { problems.reload(); }); }
            });
            // The assets a problem touches, each with its threats.
            function loadLinks() {
                solvotra.callService(svc + 'LoadProblemPropertyGridData', { ProblemKey: problem.Key }, function (data) {
                    var $t = $('#links').html('<tr><th></th><th>资产 Asset</th><th>C</th><th>I</th><th>A</th><th>威胁 Threats</th></tr>');
                    $.each(data.rows, function (i, l) {
                        var $tr = $('<tr/>').appendTo($t);
                        $('<td><input type="radio" name="link" /></td>').find('input').val(l.Key).end().appendTo($tr);
                        $.each([l.Name, l.ImportanceC, l.ImportanceI, l.ImportanceA, l.Threaten], function (j, v) { $('<td/>').text(v).appendTo($tr); });
                    });
                });
            }
            $('#problems').on('click', 'tr[data-row]', function () {
                problem = problems.selected();
                $('#problemName').text(problem.Name);
                $('#candidates').empty();
                $('#problem').show();
                loadLinks();
            });
            $('#btnFindProperty').click(function () {
                solvotra.callService(svc + 'GetRelationProperty', $.extend({ ProblemKey: problem.Key, name: $('#filter').val() }, keys()), function (data) {
                    var $box = $('#candidates').empty();
                    $.each(data.rows, function (i, p) { $('<label><input type="checkbox" /> </label>').find('input').val(p.Key).end().append(document.createTextNode(p.Name)).appendTo($box); });
                    $('<button type="button">关联选中资产 Link checked</button>').appendTo($box).click(function () {
                        var chain = $.when();
                        $box.find('input:checked').each(function () {
                            var key = +this.value;
                            chain = chain.then(function () { return solvotra.callService(svc + 'AddProblemPropertyMapping', { ProblemKey: problem.Key, PropertyKey: key }); });
                        });
                        chain.then(function () { $box.empty(); loadLinks(); });
                    });
                });
            });
            function link() { var v = $('#links input:checked').val(); message(v ? '' : '请选择一个关联资产 / Choose a linked asset'); return v ? +v : 0; }
            $('#btnDeleteLink').click(function () { var k = link(); if (k) { solvotra.callService(svc + 'DeleteProblemPropertyMapping', { Key: k }, loadLinks); } });
            // The threats of a link are replaced by the checked ones.
            $('#btnThreats').click(function () {
                var k = link(), chain;
                if (!k) { return; }
                chain = solvotra.callService(svc + 'DeleteThreatenMappings', { MappingKey: k });
                $('#threats input:checked').each(function () {
                    var threat = +this.value;
                    chain = chain.then(function () { return solvotra.callService(svc + 'AddThreatenMapping', { MappingKey: k, ThreatenKey: threat }); });
                });
                chain.then(loadLinks);
            });
            solvotra.callService(svc + 'GetRelationThreaten', {}, function (data) {
                $.each(data.rows, function (i, t) { $('<label><input type="checkbox" /> </label>').find('input').val(t.Key).end().append(document.createTextNode(t.Name + ' (' + t.Type + ')')).appendTo('#threats'); });
                if (!data.rows.length) { $('#threats').text('知识库中没有威胁 / No threats in the knowledge library'); }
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
        信息系统 System <select id="SystemKey"></select>
    </div>
    <fieldset>
        <legend>资产 Assets</legend>
        <div class="toolbar">
            <button type="button" id="btnImportProperty">从调研表导入 Import</button> <button type="button" id="btnAddProperty">新增 Add</button>
            <button type="button" id="btnUpdateProperty">修改 Update</button> <button type="button" id="btnDeleteProperty">删除 Delete</button>
        </div>
        <table id="properties"></table>
    </fieldset>
    <fieldset>
        <legend>问题 Problems</legend>
        <div class="toolbar">
            <button type="button" id="btnImportProblem">从现场记录导入 Import</button>
            风险值 Value <input type="text" id="value" style="width:5em" /> <button type="button" id="btnValue">设置 Set</button>
        </div>
        <table id="problems"></table>
    </fieldset>
    <fieldset id="problem" style="display:none">
        <legend>问题 <b id="problemName"></b> 关联的资产与威胁 Assets and threats</legend>
        <div class="toolbar">
            资产名称 <input type="text" id="filter" /> <button type="button" id="btnFindProperty">查找资产 Find assets</button>
            <button type="button" id="btnDeleteLink">删除关联 Unlink</button>
        </div>
        <div id="candidates"></div>
        <table id="links"></table>
        <p>威胁 Threats:</p>
        <div id="threats"></div>
        <button type="button" id="btnThreats">设为所选关联资产的威胁 Set for the chosen asset</button>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
