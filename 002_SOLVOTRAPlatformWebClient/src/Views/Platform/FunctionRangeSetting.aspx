<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="FunctionRangeSetting.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.Platform.FunctionRangeSetting" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        // A department's function range: the departments it serves, kept as a comma list of keys.
        var svc = '/Services/Platform/DepartmentService.asmx/', key = solvotra.query('key');
        $(function () {
            solvotra.callService(svc + 'GetDepartmentByKey', { Key: key }, function (d) { $('#dept').text(d ? d.Name : ''); });
            solvotra.callService(svc + 'LoadTreeData', {}, function (list) {
                $.each(list || [], function (i, d) {
                    $('<label/>').text(' ' + d.Name + ' (' + d.Code + ')').prepend($('<input type="checkbox"/>').val(d.Key)).appendTo('#range');
                });
                solvotra.callService(svc + 'GetFunctionRange', { Key: key }, function (keys) {
                    $('#range :checkbox').val(String(keys).split(','));
                });
            });
            $('#save').click(function () {
                var keys = $('#range :checked').map(function () { return this.value; }).get().join(',');
                solvotra.callService(svc + 'SetFunctionRange', { Key: key, MappingKey: keys }, function (ok) {
                    $('#msg').text(ok ? '已保存 Saved' : '保存失败 Not saved');
                }, function (m) { $('#msg').text(m); });
            });
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        部门 <b id="dept"></b> 的功能范围 Function range
        <button type="button" id="save">保存</button> <button type="button" onclick="history.back()">返回</button>
    </div>
    <div id="range"></div>
    <div id="msg" class="message"></div>
</asp:Content>
