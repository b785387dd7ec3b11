<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="DocumentManage.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.DocumentManage" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/NormService.asmx/', grid = null;
            function message(text) { $('#message').text(text || ''); }
            function args() { return { orderby: 'Grade ASC', TradeKey: +$('#TradeKey').val(), TierKey: +$('#TierKey').val() }; }
            $.when(
                solvotra.fillSelect('#TradeKey', svc + 'GetAllTrade', {}),
                solvotra.callService(svc + 'GetAllTier', {}, function (tiers) {
                    $.each(tiers || [], function (i, t) { $('<option/>').val(t.Key).text(new Array(t.Level + 1).join('\u3000') + t.Name).appendTo('#TierKey'); });
                })
            ).then(function () {
                // The default documents of the chosen trade and tier, one per grade.
                grid = solvotra.pagedTable('#files', svc + 'GetWorkInstructionFilePagingData', args(), [
                    { field: 'Grade', title: '等级 Grade' }, { field: 'ModifyDate', title: '上传时间 Uploaded' },
                    { field: 'FileKey', title: '文档 Document', format: function (v) { return '<a href="/Services/Project/DocumentService.asmx/DownLoadFile?FileKey=' + v + '">下载 Download</a>'; } }]);
            });
            $('#TradeKey, #TierKey').change(function () { if (grid) { grid.reload(args()); } });
            // A form post with TradeKey, TierKey, Grade and the file; an existing document of the same grade is replaced.
            $('#btnUpload').click(function () {
                if (!$('#file').val()) { message('请选择文件 / Choose a file'); return; }
                $.ajax({ url: svc + 'ImportWorkInstructionFile', type: 'POST', data: new FormData($('#upload')[0]), processData: false, contentType: false })
                    .done(function () { message('已上传 / Uploaded'); $('#file').val(''); grid.reload(); })
                    .fail(function (x) { message('上传失败 / Upload failed: ' + x.statusText); });
            });
            $('#btnDelete').click(function () {
                var row = grid && grid.selected();
                if (!row) { message('请先选择一行 / Select a row first'); return; }
                if (confirm('删除等级 ' + row.Grade + ' 的文档? / Delete the document?')) {
                    solvotra.callService(svc + 'DeleteWorkInstructionFile', { Key: row.Key }, function (ok) { message(ok ? '' : '删除失败 / Not deleted'); grid.reload(); });
                }
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <form id="upload" class="toolbar" enctype="multipart/form-data" onsubmit="return false;">
        行业 Trade <select name="TradeKey" id="TradeKey"></select>
        层面 Tier <select name="TierKey" id="TierKey"></select>
        等级 Grade <select name="Grade"><option>1</option><option>2</option><option selected="selected">3</option><option>4</option><option>5</option></select>
        <input type="file" name="file" id="file" />
        <button type="button" id="btnUpload">上传 Upload</button>
        <button type="button" id="btnDelete">删除 Delete</button>
    </form>
    <table id="files"></table>
    <div id="message" class="message"></div>
</asp:Content>
