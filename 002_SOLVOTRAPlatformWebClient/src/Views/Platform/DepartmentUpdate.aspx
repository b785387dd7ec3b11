<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPageForm.master" AutoEventWireup="true" CodeBehind="DepartmentUpdate.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.DepartmentUpdate" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/DepartmentService.asmx/';
        function message(text) { $('#msg').text(text); }
        function options(select, list) {
            $.each(list || [], function (i, x) { $('<option/>').val(x.Key).text(x.Name).appendTo('[name=' + select + ']'); });
        }
        // Parent choices: the departments of the chosen partition (0 = top level), never the department itself.
        function loadParents(parentKey) {
            $('[name=ParentKey]').html('<option value="0">(顶级 top)</option>');
            solvotra.callService(svc + 'LoadTreeDataOfPartition', { partitionKey: $('[name=OrganKey]').val() || 0 }, function (list) {
                options('ParentKey', $.grep(list || [], function (d) { return d.Key != solvotra.query('key'); }));
                $('[name=ParentKey]').val(parentKey || 0);
            });
        }
        function back() { location.href = 'DepartmentManage.aspx?partition=' + ($('[name=OrganKey]').val() || ''); }
        $(function () {
            var lookups = 3, ready = function () {
                if (--lookups === 0) {
                    solvotra.callService(svc + 'GetDepartmentByKey', { Key: solvotra.query('key') }, function (d) {
                        solvotra.fillForm('#form', d);
                        loadParents(d && d.ParentKey);
                    });
                }
            };
            solvotra.callService('/Services/Platform/PartitionService.asmx/LoadComboBoxData', {}, function (list) { options('OrganKey', list); ready(); });
            solvotra.callService('/Services/Platform/LinkManService.asmx/LoadGridData', { pageIndex: 0, pageSize: 1000, orderby: 'Key asc', name: '' }, function (data) { options('LinkManKey', data.rows); ready(); });
            solvotra.callService('/Services/Platform/EmployeeService.asmx/GetAllEmployee', {}, function (list) { options('HeadEmpKey', list); ready(); });
            $('[name=OrganKey]').change(function () { loadParents(0); });
            $('#save').click(function () {
                var a = solvotra.collectForm('#form');
                if (!a.Name || !a.Code || !a.OrganKey) { message('名称、编码、分支机构必填 Name, Code and partition are required'); return; }
                // The Code must not belong to another department (AjaxValidate gives the owner's Key or -1).
                solvotra.callService(svc + 'AjaxValidate', { DBField: 'Code', Value: a.Code }, function (owner) {
                    if (owner !== -1 && owner != a.Key) { message('编码已存在 Code already used'); return; }
                    solvotra.callService(svc + 'UpdateDepartment', a, function (ok) {
                        if (ok) { back(); } else { message('保存失败 Not saved'); }
                    }, message);
                }, message);
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentToolBar" runat="server">
    <button type="button" id="save">保存</button> <button type="button" onclick="back()">返回</button>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div id="form">
        <input type="hidden" name="Key" />
        <label>名称 Name * <input name="Name" /></label>
        <label>简称 ShortName <input name="ShortName" /></label>
        <label>编码 Code * <input name="Code" /></label>
        <label>分支机构 OrganKey * <select name="OrganKey"></select></label>
        <label>上级部门 ParentKey <select name="ParentKey"></select></label>
        <label>联系人 LinkManKey <select name="LinkManKey"><option value="0"></option></select></label>
        <label>负责人 HeadEmpKey <select name="HeadEmpKey"><option value="0"></option></select></label>
        <label>备注 Remark <textarea name="Remark"></textarea></label>
    </div>
    <div id="msg" class="message"></div>
</asp:Content>
