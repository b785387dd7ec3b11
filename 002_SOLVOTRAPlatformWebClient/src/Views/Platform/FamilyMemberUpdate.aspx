<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="FamilyMemberUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.FamilyMemberUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Platform/FamilyMemberService.asmx/', id = +solvotra.query('id'), empKey, back = solvotra.query('back');
            var lookups = [];
            lookups.push(solvotra.callService('/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 1 }, function (list) {
                $.each(list || [], function (i, d) { $('<option/>').val(d.Key).text(d.Name).appendTo('#SexKey'); });
            }));
            lookups.push(solvotra.callService('/Services/Platform/DataDictionaryService.asmx/GetDetailDataByMainKey', { MainKey: 7 }, function (list) {
                $.each(list || [], function (i, d) { $('<option/>').val(d.Key).text(d.Name).appendTo('#FamilyMemberType'); });
            }));
            $.when.apply($, lookups).then(function () {
                solvotra.callService(svc + 'GetFamilyMemberById', { Id: id }, function (row) { empKey = row.EmpKey; solvotra.fillForm('#familyForm', row); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#familyForm');
                if (!p.Name) { $('#message').text('姓名必填 / Name is required'); return; }
                p.SexKey = +p.SexKey;
                p.FamilyMemberType = +p.FamilyMemberType;
                p.Id = id;
                function save() {
                    solvotra.callService(svc + 'UpdateFamilyMember', p, function (ok) {
                        if (ok) { location.href = back; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                }
                // AjaxValidate answers the ID of a row with this name, or -1; a name this employee already has is refused.
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Name', Value: p.Name }, function (foundId) {
                    if (foundId === -1) { save(); return; }
                    solvotra.callService(svc + 'GetFamilyMemberById', { Id: foundId }, function (found) {
                        if (found.ID !== id && found.EmpKey === empKey) { $('#message').text('该家庭成员已存在 / This family member exists'); } else { save(); }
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
    <div id="familyForm">
        <label>姓名 Name * <input name="Name" /></label>
        <label>性别 Sex <select name="SexKey" id="SexKey"></select></label>
        <label>关系 Relation <select name="FamilyMemberType" id="FamilyMemberType"></select></label>
        <label>工作单位 WorkUnit <input name="WorkUnit" size="40" /></label>
        <label>联系方式 Contact <input name="Contact" /></label>
        <label>说明 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
