<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubProjectSolution.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubProjectSolution" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubProjectSolutionService.asmx/', download = '/Services/Project/DocumentService.asmx/DownLoadFile?FileKey=';
            var relation = null, tier = null;
            function message(text) { $('#message').text(text || ''); }
            function subProj() { return +$('#SubProjKey').val() || 0; }
            var objectColumns = [{ field: 'ObjectName', title: '对象 Object' }];
            // 1. Which surveyed objects belong to which information system (a system's children are the object types).
            function relationArgs() { return { orderby: 'Key ASC', SubProjectKey: subProj(), RelateSystemKey: relation ? +relation.system : 0, ObjectTypeKey: relation ? +relation.type : 0 }; }
            var relations = solvotra.pagedTable('#relations', svc + 'LoadSystemRelationData', relationArgs(), objectColumns);
            function loadSystems() {
                relation = null;
                $('#relationName').text('');
                relations.reload(relationArgs());
                solvotra.callService(svc + 'GetSystemRelationTree', { SubProjectKey: subProj() }, function (systems) {
                    var $ul = $('#systems').empty();
                    $.each(systems || [], function (i, s) {
                        var $li = $('<li/>').text(s.text).appendTo($ul), $sub = $('<ul/>').appendTo($li);
                        $.each(s.children, function (j, c) { $('<li><a href="#"></a></li>').find('a').text(c.text).attr({ 'data-system': s.id, 'data-type': c.id, 'data-name': s.text + ' / ' + c.text }).end().appendTo($sub); });
                    });
                });
            }
            $('#systems').on('click', 'a', function (e) {
                e.preventDefault();
                relation = { system: $(this).data('system'), type: $(this).data('type') };
                $('#relationName').text($(this).data('name'));
                relations.reload(relationArgs());
                $('#relationCandidates').empty();
            });
            // Candidates ({rows: [{Key, ObjectName}]}) as check boxes; the checked keys are added as "1,2,3".
            function pick($box, url, args, addUrl, addArgs, done) {
                solvotra.callService(url, args, function (data) {
                    $box.empty();
                    $.each(data.rows, function (i, o) { $('<label><input type="checkbox" /> </label>').find('input').val(o.Key).end().append(document.createTextNode(o.ObjectName)).appendTo($box); });
                    if (!data.rows.length) { $box.text('没有可添加的对象 / Nothing to add'); return; }
                    $('<button type="button">添加选中 Add checked</button>').appendTo($box).click(function () {
                        var keys = $box.find('input:checked').map(function () { return this.value; }).get().join(',');
                        if (!keys) { message('请勾选对象 / Check an object'); return; }
                        solvotra.callService(addUrl, $.extend(addArgs, { ObjectKeys: keys }), function (ok) { message(ok ? '' : '部分未添加 / Not all added'); $box.empty(); done(); });
                    });
                });
            }
            $('#btnRelationFind').click(function () {
                if (!relation) { message('请先在树中选择系统的对象类型 / Choose an object type of a system in the tree'); return; }
                var a = relationArgs();
                pick($('#relationCandidates'), svc + 'GetRelationObject', { SubProjectKey: a.SubProjectKey, RelateSystemKey: a.RelateSystemKey, ObjectTypeKey: a.ObjectTypeKey, name: $('#relationFilter').val() },
                    svc + 'SetSystemRelation', { SubProjectKey: a.SubProjectKey, RelateSystemKey: a.RelateSystemKey, ObjectTypeKey: a.ObjectTypeKey }, function () { relations.reload(); });
            });
            $('#btnRelationDelete').click(function () {
                var r = relations.selected();
                if (!r) { message('请选择一行 / Select a row'); return; }
                solvotra.callService(svc + 'DeleteSystemRelation', { RelationKey: r.Key }, function () { relations.reload(); });
            });
            // 2. Objects chosen for evaluation under a tier of the norm library (only objects related to a system are offered).
            function selectArgs() { return { orderby: 'Key ASC', SubProjectKey: subProj(), TierKey: tier ? tier.Key : 0 }; }
            var selects = solvotra.pagedTable('#selects', svc + 'LoadSelectObjectData', selectArgs(), objectColumns);
            solvotra.callService(svc + 'GetSelectTierTreeData', {}, function (tiers) {
                var keys = $.map(tiers, function (t) { return t.Key; });
                function render(list, $ul) {
                    $.each(list.sort(function (a, b) { return a.Sort - b.Sort; }), function (i, t) {
                        var $li = $('<li/>').appendTo($ul);
                        $('<a href="#"/>').text(t.Name).data('tier', t).appendTo($li);
                        render($.grep(tiers, function (c) { return c.ParentKey === t.Key; }), $('<ul/>').appendTo($li));
                    });
                }
                render($.grep(tiers, function (t) { return $.inArray(t.ParentKey, keys) < 0; }), $('#tiers'));
            });
            $('#tiers').on('click', 'a', function (e) {
                e.preventDefault();
                tier = $(this).data('tier');
                $('#tierName').text(tier.Name);
                selects.reload(selectArgs());
                $('#selectCandidates').empty();
            });
            $('#btnSelectFind').click(function () {
                if (!tier) { message('请先选择测评层面 / Choose a tier'); return; }
                pick($('#selectCandidates'), svc + 'GetSelectObject', { SubProjectKey: subProj(), TierKey: tier.Key, name: $('#selectFilter').val() },
                    svc + 'SetSelectObject', { SubProjectKey: subProj(), TierKey: tier.Key }, function () { selects.reload(); });
            });
            $('#btnSelectDelete').click(function () {
                var r = selects.selected();
                if (!r) { message('请选择一行 / Select a row'); return; }
                solvotra.callService(svc + 'DeleteSelectObject', { SelectObjectKey: r.Key }, function () { selects.reload(); });
            });
            // 3. The solution document, built from the above; building again replaces it.
            function solutionArgs() { return { orderby: 'Key ASC', SubProjectKey: subProj() }; }
            var solutions = solvotra.pagedTable('#solutions', svc + 'LoadSolutionGridData', solutionArgs(), [
                { field: 'Name', title: '方案 Solution' }, { field: 'DocumentCode', title: '文件编号 Code' }, { field: 'ModifyDate', title: '修改时间 Modified' },
                { field: 'DocumentFileKey', title: '文档 Document', format: function (v) { return '<a href="' + download + v + '">下载 Download</a>'; } }]);
            function loadSolution() {
                solutions.reload(solutionArgs());
                solvotra.callService(svc + 'GetSubProjectSolution', { SubProjectKey: subProj() }, function (s) { $('#DocumentCode').val(s ? s.DocumentCode : ''); });
            }
            $('#btnCreate').click(function () {
                var p = { SubProjectKey: subProj(), DocumentCode: $('#DocumentCode').val(), ProjType: $('#ProjType').val() };
                if (!p.SubProjectKey || !p.DocumentCode) { message('请选择子项目并填写文件编号 / Choose a sub-project and enter the document code'); return; }
                solvotra.callService(svc + 'CreateSolution', p, function (ok) { message(ok ? '方案已生成 / Solution built' : '生成失败 / Not built'); loadSolution(); });
            });
            $('#btnSolutionDelete').click(function () {
                var r = solutions.selected();
                if (!r) { message('请选择一行 / Select a row'); return; }
                if (confirm('删除方案 / Delete ' + r.Name + '?')) { solvotra.callService(svc + 'DeleteSolution', { SolutionKey: r.Key }, loadSolution); }
            });
            $('#SubProjKey').change(function () { message(''); loadSystems(); selects.reload(selectArgs()); loadSolution(); });
            solvotra.fillSelect('#SubProjKey', '/Services/Project/SubProjectService.asmx/GetAllSubProject', {}).then(function () {
                $('#SubProjKey').val(solvotra.query('key') || '').change();
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">子项目 Sub-project <select id="SubProjKey"><option value="">--</option></select></div>
    <fieldset>
        <legend>系统关联 System relations <b id="relationName"></b></legend>
        <div class="menu-tree"><ul id="systems"></ul></div>
        <div class="toolbar">
            名称 <input type="text" id="relationFilter" /> <button type="button" id="btnRelationFind">查找可关联对象 Find objects</button>
            <button type="button" id="btnRelationDelete">删除关联 Delete</button>
        </div>
        <div id="relationCandidates"></div>
        <table id="relations"></table>
    </fieldset>
    <fieldset>
        <legend>测评对象 Selected objects <b id="tierName"></b></legend>
        <div class="menu-tree"><ul id="tiers"></ul></div>
        <div class="toolbar">
            名称 <input type="text" id="selectFilter" /> <button type="button" id="btnSelectFind">查找可选对象 Find objects</button>
            <button type="button" id="btnSelectDelete">删除 Delete</button>
        </div>
        <div id="selectCandidates"></div>
        <table id="selects"></table>
    </fieldset>
    <fieldset>
        <legend>测评方案 Solution</legend>
        <div class="toolbar">
            文件编号 Code <input type="text" id="DocumentCode" /> 项目类型 Type <input type="text" id="ProjType" />
            <button type="button" id="btnCreate">生成方案 Build</button> <button type="button" id="btnSolutionDelete">删除 Delete</button>
        </div>
        <table id="solutions"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
