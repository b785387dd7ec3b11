<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PersonalRecordInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PersonalRecordInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/', emp = svc + 'EmployeeService.asmx/', userKey, saved;
            function fill(sel, url, args, value, text) {
                return solvotra.callService(svc + url, args, function (list) {
                    var $s = $(sel).empty().append('<option value="0"></option>');
                    $.each(list || [], function (i, x) { $('<option/>').val(x[value]).text(x[text]).appendTo($s); });
                });
            }
            var lookups = $.map({ PostType: 4, WageBankKey: 5 }, function (mainKey, field) {
                return fill('#' + field, 'DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: mainKey }, 'Key', 'Name');
            }).concat([fill('#PostKey', 'PositionService.asmx/LoadComboBoxData', {}, 'Key', 'Name'),
                solvotra.callService(svc + 'LoginService.asmx/CurrentUserKey', {}, function (key) { userKey = key; })]);
            $.when.apply($, lookups).then(function () {
                solvotra.callService(emp + 'IsAddOrUpdate', { UserKey: userKey }, function (exists) {
                    saved = exists;
                    solvotra.callService(emp + 'GetEmployeeByUserKey', { UserKey: userKey }, function (e) {
                        solvotra.fillForm('#recordForm', e);
                        if (saved) { lists(e.Key); } else { $('#message').text('尚无档案，保存后可添加经历等 / No record yet: save it first'); }
                    });
                });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#recordForm');
                $.each(['PostType', 'PostKey', 'WageBankKey'], function (i, f) { p[f] = +p[f] || 0; });
                p.IsEmployment = p.IsEmployment ? 1 : 0;
                p.UserKey = userKey;
                solvotra.callService(emp + (saved ? 'Update' : 'Add') + 'EmployeeRecordInfo', p, function (ok) {
                    if (ok && !saved) { location.reload(); return; }
                    $('#message').text(ok ? '已保存 / Saved' : '保存失败 / Not saved');
                }, function (error) { $('#message').text(error); });
            });
            function lists(empKey) {
                // The employee's experience, family members and certificates: lists by EmpKey with add/update/delete.
                function dateOnly(v) { return (v || '').substr(0, 10); }
                $.each({
                    Experience: [{ field: 'BeginDate', title: '开始', format: dateOnly }, { field: 'EndDate', title: '结束', format: dateOnly }, { field: 'Name', title: '名称' }, { field: 'Location', title: '地点' }],
                    FamilyMember: [{ field: 'Name', title: '姓名' }, { field: 'WorkUnit', title: '工作单位' }, { field: 'Contact', title: '联系方式' }],
                    Certificate: [{ field: 'Name', title: '名称' }, { field: 'GetDate', title: '获得日期', format: dateOnly }, { field: 'IssuingUnit', title: '发证单位' }]
                }, function (kind, columns) {
                    var url = '/Services/Platform/' + kind + 'Service.asmx/', back = '&back=' + encodeURIComponent(location.pathname + location.search);
                    var grid = solvotra.pagedTable('#' + kind + 'List', url + 'LoadGridData', { orderby: 'ID', EmpKey: empKey }, columns, 5);
                    var $bar = $('#' + kind + 'Bar');
                    $bar.find('.add').click(function () { location.href = kind + 'Add.aspx?empKey=' + empKey + back; });
                    $bar.find('.update').click(function () { var row = grid.selected(); if (row) { location.href = kind + 'Update.aspx?id=' + row.ID + back; } });
                    $bar.find('.delete').click(function () {
                        var row = grid.selected();
                        if (row && confirm('删除 / Delete ' + row.Name + '?')) { solvotra.callService(url + 'Delete' + kind, { IDs: String(row.ID) }, function () { grid.reload(); }); }
                    });
                });
            }
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar"><button type="button" id="btnSave">保存 Save</button></div>
    <div id="recordForm">
        <label>档案单位 ArchiveUnitName <input name="ArchiveUnitName" /></label>
        <label>参加工作 WorkDate <input name="WorkDate" placeholder="yyyy-mm-dd" /></label>
        <label>岗位类型 PostType <select name="PostType" id="PostType"></select> 职位 Position <select name="PostKey" id="PostKey"></select></label>
        <label>入职 PostEntryDate <input name="PostEntryDate" /> 报到 PostReportDate <input name="PostReportDate" /> 任职 PostIntoDate <input name="PostIntoDate" /></label>
        <label><input type="checkbox" name="IsEmployment" /> 已转正 Employed, 日期 EmploymentDate <input name="EmploymentDate" /></label>
        <label>工资银行 Bank <select name="WageBankKey" id="WageBankKey"></select> 账号 Account <input name="WageBankAccount" /></label>
    </div>
    <div id="message" class="message"></div>
    <fieldset><legend>经历 Experience</legend>
        <div id="ExperienceBar"><button type="button" class="add">新增</button> <button type="button" class="update">修改</button> <button type="button" class="delete">删除</button></div>
        <table id="ExperienceList"></table></fieldset>
    <fieldset><legend>家庭成员 Family members</legend>
        <div id="FamilyMemberBar"><button type="button" class="add">新增</button> <button type="button" class="update">修改</button> <button type="button" class="delete">删除</button></div>
        <table id="FamilyMemberList"></table></fieldset>
    <fieldset><legend>证书 Certificates</legend>
        <div id="CertificateBar"><button type="button" class="add">新增</button> <button type="button" class="update">修改</button> <button type="button" class="delete">删除</button></div>
        <table id="CertificateList"></table></fieldset>
</asp:Content>
