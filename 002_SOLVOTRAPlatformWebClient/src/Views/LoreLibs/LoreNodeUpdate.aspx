<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="LoreNodeUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreNodeUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreTypeService.asmx/', fieldSvc = '/Services/LoreLibs/LoreFieldService.asmx/', key = +solvotra.query('key');
            function message(text) { $('#message').text(text || ''); }
            solvotra.fillSelect('#TypeKey', svc + 'GetAllLoreType', {}).then(function () {
                solvotra.callService(svc + 'GetLoreNodeByKey', { Key: key }, function (node) { solvotra.fillForm('#nodeForm', node); });
            });
            $('#btnSave').click(function () {
                var p = solvotra.collectForm('#nodeForm');
                if (!p.Name || !p.Code) { message('请填写名称和编码 / Name and code are required'); return; }
                p.TypeKey = +p.TypeKey;
                // AjaxValidateNode answers the Key of a node with this code, or -1.
                solvotra.callService(svc + 'AjaxValidateNode', { DBField: 'Code', Value: p.Code }, function (found) {
                    if (found !== -1 && found !== key) { message('编码已存在 / This code exists'); return; }
                    p.Key = key;
                    solvotra.callService(svc + 'UpdateLoreNode', p, function (ok) { message(ok ? '已保存 / Saved' : '保存失败 / Not saved'); });
                });
            });
            $('#btnBack').click(function () { location.href = 'LoreTypeManage.aspx'; });

            // The node's fields: a field of the field library (type 0) or a choice of another node's entries (type 1).
            var mappings = solvotra.pagedTable('#mappings', fieldSvc + 'GetPagingDataOfLoreNodeFieldMapping', { orderby: 'Key ASC', NodeKey: key }, [
                { field: 'MappingName', title: '显示名 Label' },
                { field: 'FieldType', title: '类型 Kind', format: function (v) { return v === 1 ? '引用节点 Node' : '字段 Field'; } },
                { field: 'IsNullable', title: '可空 Optional' }, { field: 'IsMultiple', title: '多选 Multiple' }]);
            function need() { var row = mappings.selected(); if (!row) { message('请先选择字段 / Select a field first'); } return row; }
            $('#btnMapAdd').click(function () { location.href = 'LoreNodeFieldMappingAdd.aspx?node=' + key; });
            $('#btnMapUpdate').click(function () { var row = need(); if (row) { location.href = 'LoreNodeFieldMappingUpdate.aspx?key=' + row.Key; } });
            $('#btnMapDelete').click(function () {
                var row = need();
                if (row && confirm('删除 / Delete ' + row.MappingName + '?')) {
                    solvotra.callService(fieldSvc + 'DeleteLoreNodeFieldMapping', { Keys: String(row.Key) }, function (ok) {
                        // A field that knowledge entries hold values for is kept.
                        message(ok ? '' : '已有知识使用该字段，不能删除 / Entries use this field');
                        mappings.reload();
                    });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="btnSave">保存 Save</button>
    <button type="button" id="btnBack">返回 Back</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="nodeForm">
        <label>名称 Name <input type="text" name="Name" /></label>
        <label>编码 Code <input type="text" name="Code" /></label>
        <label>知识类型 Type <select name="TypeKey" id="TypeKey"></select></label>
        <label>描述 Description <textarea name="Description" rows="3" cols="50"></textarea></label>
        <label>摘要 Summary <textarea name="Summary" rows="3" cols="50"></textarea></label>
    </div>
    <fieldset>
        <legend>节点字段 Fields of the node</legend>
        <div class="toolbar">
            <button type="button" id="btnMapAdd">新增 Add</button> <button type="button" id="btnMapUpdate">修改 Update</button>
            <button type="button" id="btnMapDelete">删除 Delete</button>
        </div>
        <table id="mappings"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
