<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="EmployeeUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.EmployeeUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/', key = +solvotra.query('key');
            // Fills a select from a lookup list; 0 stands for "not set".
            function fill(sel, url, args, value, text) {
                return solvotra.callService(svc + url, args, function (list) {
                    var $s = $(sel).empty().append('<option value="0"></option>');
                    $.each(list || [], function (i, x) { $('<option/>').val(x[value]).text(x[text]).appendTo($s); });
                });
            }
            // Dictionary masters of the coded fields (seeded rows).
            var lookups = $.map({ SexKey: 1, MartalStatusKey: 2, PoliticalStatusKey: 3, PostType: 4, WageBankKey: 5 }, function (mainKey, field) {
                return fill('#' + field, 'DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: mainKey }, 'Key', 'Name');
            }).concat([fill('#UserKey', 'ComUserService.asmx/GetAllUser', {}, 'Key', 'Name'),
                fill('#NationKey', 'AreaService.asmx/GetAllNation', {}, 'Key', 'Name'),
                fill('#PostKey', 'PositionService.asmx/LoadComboBoxData', {}, 'Key', 'Name'),
                fill('#AreaKey', 'AreaService.asmx/GetAllCountry', {}, 'Key', 'Name')]);
            $.when.apply($, lookups).then(function () {
                solvotra.callService(svc + 'EmployeeService.asmx/GetEmployeeByKey', { Key: key }, function (emp) {
                    solvotra.fillForm('#employeeForm', emp);
                    // Provinces and cities follow the saved country and province.
                    fill('#ProvinceKey', 'AreaService.asmx/GetProvinceByCountry', { key: String(emp.AreaKey) }, 'Key', 'Name').then(function () {
                        $('#ProvinceKey').val(emp.ProvinceKey);
                        fill('#CityKey', 'AreaService.asmx/GetCityByProvince', { key: String(emp.ProvinceKey) }, 'Key', 'Name').then(function () { $('#CityKey').val(emp.CityKey); });
                    });
                });
            });
            $('#AreaKey').change(function () { fill('#ProvinceKey', 'AreaService.asmx/GetProvinceByCountry', { key: this.value }, 'Key', 'Name'); $('#CityKey').empty(); });
            $('#ProvinceKey').change(function () { fill('#CityKey', 'AreaService.asmx/GetCityByProvince', { key: this.value }, 'Key', 'Name'); });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#employeeForm');
                if (!p.Name || !p.Code || !p.Birtyday) { $('#message').text('姓名、工号、出生日期必填 / Name, Code and Birthday are required'); return; }
                $.each(['UserKey', 'SexKey', 'AreaKey', 'NationKey', 'ProvinceKey', 'CityKey', 'PostType', 'PostKey', 'WageBankKey'], function (i, f) { p[f] = +p[f] || 0; });
                p.IsEmployment = p.IsEmployment ? 1 : 0;
                // AjaxValidate answers the Key of the employee with this code, or -1.
                solvotra.callService(svc + 'EmployeeService.asmx/AjaxValidate', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('工号已存在 / This code exists'); return; }
                    p.Key = key;
                    solvotra.callService(svc + 'EmployeeService.asmx/UpdateEmployee', p, function (ok) {
                        if (ok) { location.href = 'PersonalRecordManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'PersonalRecordManage.aspx'; });
            // The employee's experience, family members and certificates: lists by EmpKey with add/update/delete.
            function dateOnly(v) { return (v || '').substr(0, 10); }
            $.each({
                Experience: [{ field: 'BeginDate', title: '开始', format: dateOnly }, { field: 'EndDate', title: '结束', format: dateOnly }, { field: 'Name', title: '名称' }, { field: 'Location', title: '地点' }],
                FamilyMember: [{ field: 'Name', title: '姓名' }, { field: 'WorkUnit', title: '工作单位' }, { field: 'Contact', title: '联系方式' }],
                Certificate: [{ field: 'Name', title: '名称' }, { field: 'GetDate', title: '获得日期', format: dateOnly }, { field: 'IssuingUnit', title: '发证单位' }]
            }, function (kind, columns) {
                var url = '/Services/Platform/' + kind + 'Service.asmx/', back = '&back=' + encodeURIComponent(location.pathname + location.search);
                var grid = solvotra.pagedTable('#' + kind + 'List', url + 'LoadGridData', { orderby: 'ID', EmpKey: key }, columns, 5);
                var $bar = $('#' + kind + 'Bar');
                $bar.find('.add').click(function () { location.href = kind + 'Add.aspx?empKey=' + key + back; });
                $bar.find('.update').click(function () { var row = grid.selected(); if (row) { location.href = kind + 'Update.aspx?id=' + row.ID + back; } });
                $bar.find('.delete').click(function () {
                    var row = grid.selected();
                    if (row && confirm('删除 / Delete ' + row.Name + '?')) { solvotra.callService(url + 'Delete' + kind, { IDs: String(row.ID) }, function () { grid.reload(); }); }
                });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="employeeForm">
        <fieldset><legend>基本信息 Basic</legend>
            <label>用户 User <select name="UserKey" id="UserKey"></select></label>
            <label>姓名 Name * <input name="Name" /></label>
            <label>姓 LastName <input name="LastName" /> 名 FirstName <input name="FirstName" /></label>
            <label>工号 Code * <input name="Code" /></label>
            <label>性别 Sex <select name="SexKey" id="SexKey"></select></label>
            <label>曾用名 FormerName <input name="FormerName" /></label>
            <label>出生日期 Birthday * <input name="Birtyday" placeholder="yyyy-mm-dd" /></label>
            <label>身份证 IDcard <input name="IDcard" /></label>
            <label>国家 Country <select name="AreaKey" id="AreaKey"></select>
                省 Province <select name="ProvinceKey" id="ProvinceKey"></select>
                市 City <select name="CityKey" id="CityKey"></select></label>
            <label>民族 Nation <select name="NationKey" id="NationKey"></select></label>
            <label>邮编 ZipCode <input name="ZipCode" /></label>
            <label>婚姻 Marital <select name="MartalStatusKey" id="MartalStatusKey"></select></label>
            <label>政治面貌 Political <select name="PoliticalStatusKey" id="PoliticalStatusKey"></select>
                日期 Date <input name="PoliticalStatusDate" placeholder="yyyy-mm-dd" /></label>
        </fieldset>
        <fieldset><legend>联系方式 Contact</legend>
            <label>手机 Phone <input name="Phone" /> 电话 Tel <input name="Tel" /></label>
            <label>QQ <input name="QQ" /> MSN <input name="MSN" /> 邮箱 Email <input name="Email" /></label>
            <label>地址 Address <input name="Address" size="50" /></label>
            <label>家庭电话 HomeTel <input name="HomeTel" /> 家庭邮编 HomeZipCode <input name="HomeZipCode" /></label>
            <label>家庭地址 HomeAddress <input name="HomeAddress" size="50" /></label>
            <label>简介 Summary <textarea name="Summary" rows="2" cols="50"></textarea></label>
        </fieldset>
        <fieldset><legend>档案 Record</legend>
            <label>档案单位 ArchiveUnitName <input name="ArchiveUnitName" /></label>
            <label>参加工作 WorkDate <input name="WorkDate" placeholder="yyyy-mm-dd" /></label>
            <label>岗位类型 PostType <select name="PostType" id="PostType"></select> 职位 Position <select name="PostKey" id="PostKey"></select></label>
            <label>入职 PostEntryDate <input name="PostEntryDate" /> 报到 PostReportDate <input name="PostReportDate" /> 任职 PostIntoDate <input name="PostIntoDate" /></label>
            <label><input type="checkbox" name="IsEmployment" /> 已转正 Employed, 日期 EmploymentDate <input name="EmploymentDate" /></label>
            <label>工资银行 Bank <select name="WageBankKey" id="WageBankKey"></select> 账号 Account <input name="WageBankAccount" /></label>
        </fieldset>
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
