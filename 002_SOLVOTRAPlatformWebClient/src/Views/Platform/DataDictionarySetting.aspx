<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="DataDictionarySetting.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.DataDictionarySetting" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        var svc = '/Services/Platform/DataDictionaryService.asmx/';
        $(function () {
            var masters = [], master = null;
            // The masters in Sort order; picking one shows its details.
            function loadMasters() {
                solvotra.callService(svc + 'LoadMasterTreeData', {}, function (list) {
                    masters = (list || []).sort(function (a, b) { return a.Sort - b.Sort; });
                    $('#masters').empty();
                    $.each(masters, function (i, m) {
                        $('<option/>').val(m.Key).text(m.Name + ' (' + m.Code + ')').appendTo('#masters');
                    });
                    if (master) { $('#masters').val(master.Key); }
                });
            }
            function pickMaster() {
                var key = +$('#masters').val();
                master = $.grep(masters, function (m) { return m.Key === key; })[0] || null;
                details.reload({ orderby: 'Sort asc', name: $('#name').val(), masterKey: master ? String(master.Key) : '-1' });
            }
            var details = solvotra.pagedTable('#details', svc + 'LoadDetailGridData', { orderby: 'Sort asc', name: '', masterKey: '-1' }, [
                { field: 'MainKey', title: '主表' }, { field: 'Code', title: '编码' }, { field: 'Name', title: '名称' },
                { field: 'Value', title: '值' }, { field: 'Label', title: '标签' }, { field: 'Description', title: '描述' }]);
            loadMasters();
            $('#masters').change(pickMaster);
            $('#search').click(pickMaster);
            function needMaster() { if (!master) { alert('请选择主表 Select a dictionary'); } return master; }
            $('#addMaster').click(function () { location.href = 'DataDictionaryMasterAdd.aspx'; });
            $('#editMaster').click(function () { if (needMaster()) { location.href = 'DataDictionaryMasterUpdate.aspx?key=' + master.Key; } });
            $('#delMaster').click(function () {
                if (needMaster() && confirm('删除 ' + master.Name + '?')) {
                    solvotra.callService(svc + 'DeleteMasterData', { Key: master.Key }, function (ok) {
                        if (!ok) { alert('有明细的主表不能删除 A dictionary with details cannot be deleted'); return; }
                        master = null; loadMasters(); pickMaster();
                    });
                }
            });
            // MoveMasterData swaps the Sort of two masters.
            $('#upMaster, #downMaster').click(function () {
                if (!needMaster()) { return; }
                var other = masters[$.inArray(master, masters) + (this.id === 'upMaster' ? -1 : 1)];
                if (other) { solvotra.callService(svc + 'MoveMasterData', { Target: other.Key, Sourse: master.Key }, loadMasters); }
            });
            $('#addDetail').click(function () { if (needMaster()) { location.href = 'DataDictionaryDetailUpdate.aspx?mainKey=' + master.Key; } });
            $('#editDetail').click(function () {
                var d = details.selected();
                if (d) { location.href = 'DataDictionaryDetailUpdate.aspx?key=' + d.ID; } else { alert('请选择一行 Select a row'); }
            });
            $('#delDetail').click(function () {
                var d = details.selected();
                if (d && confirm('删除 ' + d.Name + '?')) { solvotra.callService(svc + 'DeleteDetailData', { Ids: String(d.ID) }, function () { details.reload(); }); }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        字典 <select id="masters" size="8" style="min-width: 240px; vertical-align: top"></select>
        <button type="button" id="addMaster">添加</button> <button type="button" id="editMaster">修改</button>
        <button type="button" id="delMaster">删除</button> <button type="button" id="upMaster">上移</button> <button type="button" id="downMaster">下移</button>
    </div>
    <div class="toolbar">
        明细 名称 <input id="name" /> <button type="button" id="search">查询</button>
        <button type="button" id="addDetail">添加明细</button> <button type="button" id="editDetail">修改明细</button> <button type="button" id="delDetail">删除明细</button>
    </div>
    <table id="details"></table>
</asp:Content>
