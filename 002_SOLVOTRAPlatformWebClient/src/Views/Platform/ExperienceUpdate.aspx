<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="ExperienceUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.ExperienceUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/ExperienceService.asmx/', id = +solvotra.query('id'), empKey, back = solvotra.query('back');
            var lookups = [];
            lookups.push(solvotra.callService('/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 6 }, function (list) {
                $.each(list || [], function (i, d) { $('<option/>').val(d.Key).text(d.Name).appendTo('#ExperienceType'); });
            }));
            $.when.apply($, lookups).then(function () {
                solvotra.callService(svc + 'GetExperienceById', { Id: id }, function (row) { empKey = row.EmpKey; solvotra.fillForm('#experienceForm', row); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#experienceForm');
                if (!p.Name || !p.BeginDate || !p.EndDate) { $('#message').text('名称、起止日期必填 / Name, begin and end dates are required'); return; }
                p.ExperienceType = +p.ExperienceType;
                p.Id = id;
                function save() {
                    solvotra.callService(svc + 'UpdateExperience', p, function (ok) {
                        if (ok) { location.href = back; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                }
                // AjaxValidate answers the ID of a row with this name, or -1; a name this employee already has is refused.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: p.Name }, function (foundId) {
                    if (foundId === -1) { save(); return; }
                    solvotra.callService(svc + 'GetExperienceById', { Id: foundId }, function (found) {
                        if (found.ID !== id && found.EmpKey === empKey) { $('#message').text('该经历已存在 / This experience exists'); } else { save(); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = back; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="experienceForm">
        <label>开始 BeginDate * <input name="BeginDate" placeholder="yyyy-mm-dd" /> 结束 EndDate * <input name="EndDate" placeholder="yyyy-mm-dd" /></label>
        <label>名称 Name * <input name="Name" size="40" /></label>
        <label>地点 Location <input name="Location" /></label>
        <label>类型 Type <select name="ExperienceType" id="ExperienceType"></select></label>
        <label>说明 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
