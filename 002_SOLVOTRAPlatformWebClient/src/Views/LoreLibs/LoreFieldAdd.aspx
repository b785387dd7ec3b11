<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreFieldAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreFieldAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            // Adds a field; with ?key= it edits that field.
            var svc = '/Services/LoreLibs/LoreFieldService.asmx/', key = +(solvotra.query('key') || -1);
            // Data types from the dictionary, grouped ([{text, children: [{id, text}]}]).
            solvotra.callService(svc + 'GetFieldDataType', {}, function (groups) {
                $.each(groups || [], function (i, g) {
                    var $group = $('<optgroup/>').attr('label', g.text).appendTo('#DataType');
                    $.each(g.children || [], function (j, t) { $('<option/>').val(t.id).text(t.text).appendTo($group); });
                });
                if (key !== -1) { solvotra.callService(svc + 'GetLoreFieldByKey', { Key: key }, function (f) { solvotra.fillForm('#fieldForm', f); }); }
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#fieldForm');
                if (!p.Name || !p.Code) { $('#message').text('请填写名称和编码 / Name and code are required'); return; }
                $.each(['DataType', 'MaxLength', 'Rows', 'Cols'], function (i, f) { p[f] = +p[f] || 0; });
                p.IsNullable = p.IsNullable ? 1 : 0;
                // AjaxValidateField answers the Key of a field with this code, or -1.
                solvotra.callService(svc + 'AjaxValidateField', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && found !== key) { $('#message').text('编码已存在 / This code exists'); return; }
                    if (key !== -1) { p.Key = key; }
                    solvotra.callService(svc + (key !== -1 ? 'UpdateLoreField' : 'AddLoreField'), p, function (ok) {
                        if (ok) { location.href = 'LoreFieldManage.aspx'; } else { $('#message').text('保存失败 / Not saved'); }
                    });
                });
            });
            $('#btnBack').click(function () { location.href = 'LoreFieldManage.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="fieldForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>数据类型 Data type <select name="DataType" id="DataType"></select></label>
        <label><input type="checkbox" name="IsNullable" /> 可空 Optional</label>
        <label>校验 Check <select name="ValidType"><option value="">无 None</option><option value="email">email</option><option value="url">url</option></select></label>
        <label>最大长度 Max length <input type="number" name="MaxLength" value="50" /></label>
        <label>行数 Rows <input type="number" name="Rows" value="1" /></label>
        <label>列数 Cols <input type="number" name="Cols" value="40" /></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>摘要 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
