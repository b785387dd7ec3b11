<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreNodeFieldMappingAdd.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreNodeFieldMappingAdd" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreFieldService.asmx/', typeSvc = '/Services/LoreLibs/LoreTypeService.asmx/';
            var key = -1, node = +solvotra.query('node');
            function back() { location.href = 'LoreNodeUpdate.aspx?key=' + node; }
            // Type 0 takes a field of the field library; type 1 lets an entry choose entries of another node.
            function kind() { $('.byNode').toggle($('#FieldType').val() === '1'); $('.byField').toggle($('#FieldType').val() === '0'); }
            $('#FieldType').change(kind);
            $.when(
                solvotra.fillSelect('#MappingFieldKey', svc + 'GetAllLoreField', {}),
                solvotra.fillSelect('#MappingNodeKey', typeSvc + 'GetAllLoreNode', {})
            ).then(function () {
                kind();
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#mapForm');
                if (!p.MappingName) { $('#message').text('请填写显示名 / Label is required'); return; }
                $.each(['FieldType', 'MappingFieldKey', 'MappingNodeKey', 'ShowType', 'Cols'], function (i, f) { p[f] = +p[f] || 0; });
                p.IsNullable = p.IsNullable ? 1 : 0;
                p.IsMultiple = p.IsMultiple ? 1 : 0;
                p.NodeKey = node;
                solvotra.callService(svc + 'AddLoreNodeFieldMapping', p, function (ok) {
                    if (ok) { back(); } else { $('#message').text('保存失败 / Not saved'); }
                });
            });
            $('#btnBack').click(back);
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="mapForm">
        <label>显示名 Label <input type="text" name="MappingName" /></label>
        <label>类型 Kind <select name="FieldType" id="FieldType"><option value="0">字段 Field</option><option value="1">引用节点 Entries of a node</option></select></label>
        <label class="byField">字段 Field <select name="MappingFieldKey" id="MappingFieldKey"></select></label>
        <label class="byNode">节点 Node <select name="MappingNodeKey" id="MappingNodeKey"></select></label>
        <label class="byNode">显示方式 Show as <select name="ShowType"><option value="0">下拉 Drop-down</option><option value="1">列表 List</option></select></label>
        <label class="byNode">列数 Cols <input type="number" name="Cols" value="0" /></label>
        <label class="byNode"><input type="checkbox" name="IsNullable" /> 可空 Optional</label>
        <label class="byNode"><input type="checkbox" name="IsMultiple" /> 多选 Multiple</label>
    </div>
    <div id="message" class="message"></div>
</asp:Content>
