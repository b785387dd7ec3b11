<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="SubRectificationMainManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Project.SubRectificationMainManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/Project/SubRectificationService.asmx/', key = +solvotra.query('key'), main = null;
            function message(text) { $('#message').text(text || ''); }
            solvotra.callService(svc + 'GetSubProjectRectTemplateByKey', { Key: key }, function (t) { $('#template').text(t ? t.Title : ''); });
            // Main tables of the template; TypeKey -1 lists every type.
            function mainArgs() { return { orderby: 'Sort ASC', title: $('#title').val(), templateType: $('#type').val() === '' ? -1 : +$('#type').val(), key: key }; }
            var mains = solvotra.pagedTable('#mains', svc + 'LoadGridDataOfMainByKey', mainArgs(), [
                { field: 'Title', title: '主表名称 Title' }, { field: 'TemplateType', title: '模板类型 Template type' }, { field: 'TypeKey', title: '类型 Type' },
                { field: 'Description', title: '描述 Description' }, { field: 'Sort', title: '排序 Sort' }]);
            // Fields (columns) of the selected main table.
            function fieldArgs() { return { orderby: 'Sort ASC', name: '', key: main ? main.Key : 0 }; }
            var fields = solvotra.pagedTable('#fields', svc + 'LoadGridDataOfFieldByKey', fieldArgs(), [
                { field: 'Name', title: '字段名称 Name' }, { field: 'Description', title: '描述 Description' }, { field: 'Sort', title: '排序 Sort' }]);
            $('#mains').on('click', 'tr[data-row]', function () { main = mains.selected(); $('#main').text(main.Title); fields.reload(fieldArgs()); });
            $('#btnSearch').click(function () { mains.reload(mainArgs()); });
            function need(row) { message(row ? '' : '请选择一行 / Select a row'); return row; }
            $('#btnAdd').click(function () { location.href = 'SubRectificationMainAdd.aspx?key=' + key; });
            $('#btnUpdate').click(function () { if (need(mains.selected())) { location.href = 'SubRectificationMainUpdate.aspx?key=' + mains.selected().Key; } });
            // A main table that still has fields is not deleted (the answer is false).
            $('#btnDelete').click(function () {
                var r = need(mains.selected());
                if (r && confirm('删除 / Delete ' + r.Title + '?')) {
                    solvotra.callService(svc + 'DeleteSubProjectRectMain', { Keys: String(r.Key) }, function (ok) {
                        message(ok ? '' : '未删除：主表下还有字段 / Not deleted: the main table has fields');
                        mains.reload();
                    });
                }
            });
            $('#btnFieldAdd').click(function () { if (need(main)) { location.href = 'SubRectificationFieldAdd.aspx?key=' + main.Key; } });
            $('#btnFieldUpdate').click(function () { if (need(fields.selected())) { location.href = 'SubRectificationFieldUpdate.aspx?key=' + fields.selected().Key; } });
            $('#btnFieldDelete').click(function () {
                var r = need(fields.selected());
                if (r && confirm('删除 / Delete ' + r.Name + '?')) {
                    solvotra.callService(svc + 'DeleteSubProjectRectField', { Keys: String(r.Key) }, function () { fields.reload(); });
                }
            });
            $('#btnBack').click(function () { location.href = 'SubRectificationTemplate.aspx'; });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <fieldset>
        <legend>模板 <b id="template"></b> 的主表 Main tables</legend>
        <div class="toolbar">
            名称 <input type="text" id="title" /> 类型 <input type="number" id="type" style="width:4em" />
            <button type="button" id="btnSearch">查询 Search</button>
            <button type="button" id="btnAdd">新增 Add</button> <button type="button" id="btnUpdate">修改 Update</button>
            <button type="button" id="btnDelete">删除 Delete</button> <button type="button" id="btnBack">返回 Back</button>
        </div>
        <table id="mains"></table>
    </fieldset>
    <fieldset>
        <legend>主表 <b id="main"></b> 的字段 Fields</legend>
        <div class="toolbar">
            <button type="button" id="btnFieldAdd">新增字段 Add</button> <button type="button" id="btnFieldUpdate">修改 Update</button>
            <button type="button" id="btnFieldDelete">删除 Delete</button>
        </div>
        <table id="fields"></table>
    </fieldset>
    <div id="message" class="message"></div>
</asp:Content>
