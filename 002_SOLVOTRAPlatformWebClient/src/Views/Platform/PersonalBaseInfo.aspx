<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="PersonalBaseInfo.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.PersonalBaseInfo" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/', emp = svc + 'EmployeeService.asmx/', userKey, saved, record;
            function fill(sel, url, args, value, text) {
                return solvotra.callService(svc + url, args, function (list) {
                    var $s = $(sel).empty().append('<option value="0"></option>');
                    $.each(list || [], function (i, x) { $('<option/>').val(x[value]).text(x[text]).appendTo($s); });
                });
            }
            // The own employee row (a blank one until first saved), its photo and the Add/Update choice.
            function load() {
                solvotra.callService(emp + 'IsAddOrUpdate', { UserKey: userKey }, function (exists) { saved = exists; $('#photoBar button, #photoBar input').prop('disabled', !exists); });
                solvotra.callService(emp + 'GetEmployeeByUserKey', { UserKey: userKey }, function (e) {
                    record = e;
                    solvotra.fillForm('#baseForm', e);
                    $('#photo').toggle(e.PhotoKey > 0).attr('src', e.PhotoKey > 0 ? emp + 'LoadPhoto?PhotoKey=' + e.PhotoKey + '&t=' + new Date().getTime() : '');
                    fill('#ProvinceKey', 'AreaService.asmx/GetProvinceByCountry', { key: String(e.AreaKey) }, 'Key', 'Name').then(function () {
                        $('#ProvinceKey').val(e.ProvinceKey);
                        fill('#CityKey', 'AreaService.asmx/GetCityByProvince', { key: String(e.ProvinceKey) }, 'Key', 'Name').then(function () { $('#CityKey').val(e.CityKey); });
                    });
                });
            }
            var lookups = $.map({ SexKey: 1, MartalStatusKey: 2, PoliticalStatusKey: 3 }, function (mainKey, field) {
                return fill('#' + field, 'DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: mainKey }, 'Key', 'Name');
            }).concat([fill('#NationKey', 'AreaService.asmx/GetAllNation', {}, 'Key', 'Name'), fill('#AreaKey', 'AreaService.asmx/GetAllCountry', {}, 'Key', 'Name'),
                solvotra.callService(svc + 'LoginService.asmx/CurrentUserKey', {}, function (key) { userKey = key; })]);
            $.when.apply($, lookups).then(load);
            $('#AreaKey').change(function () { fill('#ProvinceKey', 'AreaService.asmx/GetProvinceByCountry', { key: this.value }, 'Key', 'Name'); $('#CityKey').empty(); });
            $('#ProvinceKey').change(function () { fill('#CityKey', 'AreaService.asmx/GetCityByProvince', { key: this.value }, 'Key', 'Name'); });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#baseForm');
                if (!p.Name || !p.Birtyday) { $('#message').text('姓名、出生日期必填 / Name and Birthday are required'); return; }
                $.each(['SexKey', 'AreaKey', 'NationKey', 'ProvinceKey', 'CityKey'], function (i, f) { p[f] = +p[f] || 0; });
                p.UserKey = userKey;
                // AjaxValidate answers the Key of the employee with this code, or -1.
                solvotra.callService(emp + 'AjaxValidate', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && !(saved && found === record.Key)) { $('#message').text('工号已存在 / This code exists'); return; }
                    solvotra.callService(emp + (saved ? 'Update' : 'Add') + 'EmployeeBasicInfo', p, function (ok) {
                        $('#message').text(ok ? '已保存 / Saved' : '保存失败 / Not saved');
                        load();
                    });
                });
            });
            // The photo is form-posted (UserKey + file) and shown through LoadPhoto?PhotoKey=.
            $('#btnUpload').click(function () {
                var file = $('#photoFile')[0].files[0];
                if (!file) { $('#message').text('请选择照片 / Choose a photo'); return; }
                var data = new FormData();
                data.append('UserKey', userKey);
                data.append('photo', file);
                $.ajax({ type: 'POST', url: emp + 'UploadPhoto', data: data, processData: false, contentType: false, dataType: 'text' })
                    .always(function (r) { $('#message').text(/true/.test(r) ? '照片已上传 / Photo uploaded' : '上传失败 / Not uploaded'); load(); });
            });
            $('#btnDeletePhoto').click(function () {
                solvotra.callService(emp + 'DeletePhoto', { UserKey: userKey }, load);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar"><button type="button" id="btnSave">保存 Save</button></div>
    <div id="photoBar">
        <img id="photo" alt="照片 Photo" style="max-width:120px;display:none" />
        <input type="file" id="photoFile" accept="image/*" />
        <button type="button" id="btnUpload">上传照片 Upload</button>
        <button type="button" id="btnDeletePhoto">删除照片 Delete photo</button>
    </div>
    <div id="baseForm">
        <label>姓名 Name * <input name="Name" /></label>
        <label>姓 LastName <input name="LastName" /> 名 FirstName <input name="FirstName" /></label>
        <label>工号 Code <input name="Code" /></label>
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
        <label>手机 Phone <input name="Phone" /> 电话 Tel <input name="Tel" /></label>
        <label>QQ <input name="QQ" /> MSN <input name="MSN" /> 邮箱 Email <input name="Email" /></label>
        <label>地址 Address <input name="Address" size="50" /></label>
        <label>家庭电话 HomeTel <input name="HomeTel" /> 家庭邮编 HomeZipCode <input name="HomeZipCode" /></label>
        <label>家庭地址 HomeAddress <input name="HomeAddress" size="50" /></label>
        <label>简介 Summary <textarea name="Summary" rows="2" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
