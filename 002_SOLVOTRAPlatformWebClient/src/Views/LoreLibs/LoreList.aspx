<%@ Page Language="C#" MasterPageFile="~/InnerAjaxPage.master" AutoEventWireup="true" CodeBehind="LoreList.aspx.cs" Inherits="SOLVOTRA.Platform.WebClient.Views.LoreLibs.LoreList" %>
<asp:Content ContentPlaceHolderID="ContentHead" runat="server">
    <script type="text/javascript">
        $(function () {
            var svc = '/Services/LoreLibs/LoreService.asmx/', grid = null;
            function message(text) { $('#message').text(text || ''); }
            function node() { return +$('#node').val() || 0; }
            // One column per field of the node: rows are {Key, mappingKey: value}.
            function load() {
                solvotra.callService('/Services/LoreLibs/LoreFieldService.asmx/GetLoreNodeFieldMappingByNodeKey', { NodeKey: node() }, function (mappings) {
                    $('#lores').next('.pager').remove();
                    $('#lores').replaceWith('<table id="lores"></table>');
                    grid = solvotra.pagedTable('#lores', svc + 'GetPagingData', { orderby: 'Sort ASC', NodeKey: node() },
                        $.map(mappings || [], function (m) { return { field: String(m.Key), title: m.MappingName }; }));
                });
            }
            solvotra.fillSelect('#node', '/Services/LoreLibs/LoreTypeService.asmx/GetAllLoreNode', {}).then(function () {
                if (solvotra.query('node')) { $('#node').val(solvotra.query('node')); }
                load();
            });
            $('#node').change(load);
        });
    </script>
</asp:Content>
<asp:Content ContentPlaceHolderID="ContentBody" runat="server">
    <div class="toolbar">
        知识节点 Node <select id="node"></select>
    </div>
    <table id="lores"></table>
    <div id="message" class="message"></div>
</asp:Content>
