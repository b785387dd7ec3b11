/*
 * The entry form LoreAdd and LoreUpdate share: one input per field of the node (LoreFieldService
 * GetLoreNodeFieldMappingByNodeKey). A mapping of type 0 shows its library field (text, number, date,
 * yes/no; rows > 1 gives a text area); type 1 offers the entries of another node, joined by ',' when
 * several are chosen.
 *   loreForm.build(container, nodeKey, done)   builds the inputs, then calls done()
 *   loreForm.values(container)                  {mappingKey: value}, or null after saying what is missing
 */
var loreForm = (function ($) {
    var fieldSvc = '/Services/LoreLibs/LoreFieldService.asmx/', loreSvc = '/Services/LoreLibs/LoreService.asmx/';
    var required = {};

    function input(m, f) {
        if (f.DataType === 5) { return $('<select><option value="是">是 Yes</option><option value="否">否 No</option></select>'); }
        if (f.DataType === 1 || f.Rows > 1) { return $('<textarea/>').attr({ rows: f.Rows || 3, cols: f.Cols || 50 }); }
        var type = { 2: 'number', 3: 'number', 4: 'date' }[f.DataType] || (f.ValidType === 'email' || f.ValidType === 'url' ? f.ValidType : 'text');
        return $('<input/>').attr({ type: type, size: f.Cols || 40, step: f.DataType === 3 ? 'any' : null });
    }

    function build(container, nodeKey, done) {
        var $c = $(container).empty();
        required = {};
        $.when(
            solvotra.callService(fieldSvc + 'GetAllLoreField', {}),
            solvotra.callService(fieldSvc + 'GetLoreNodeFieldMappingByNodeKey', { NodeKey: nodeKey })
        ).then(function (a, b) {
            var fields = {}, lists = [];
            $.each(JSON.parse(a[0].d) || [], function (i, f) { fields[f.Key] = f; });
            $.each(JSON.parse(b[0].d) || [], function (i, m) {
                var f = fields[m.MappingFieldKey] || {}, $label = $('<label/>').text(m.MappingName + ' ').appendTo($c), $f;
                if (m.FieldType === 1) {
                    $f = $('<select/>').attr({ multiple: m.IsMultiple ? 'multiple' : null, size: m.ShowType === 1 ? 5 : null });
                    if (!m.IsMultiple) { $('<option value=""/>').appendTo($f); }
                    lists.push(solvotra.callService(loreSvc + 'GetLoreByNodeKey', { NodeKey: m.MappingNodeKey }, function (entries) {
                        // With no entries the answer is [{}].
                        $.each(entries || [], function (i, e) { if (e.Key) { $('<option/>').val(e.Key).text(e.Name).appendTo($f); } });
                    }));
                    required[m.Key] = !m.IsNullable;
                } else {
                    $f = input(m, f);
                    if (f.MaxLength > 0) { $f.attr('maxlength', f.MaxLength); }
                    required[m.Key] = !f.IsNullable;
                }
                $f.attr('name', m.Key).appendTo($label);
            });
            $.when.apply($, lists).then(done);
        });
    }

    function values(container) {
        var result = {}, missing = [];
        $(container).find('[name]').each(function () {
            var $f = $(this), v = $f.val();
            v = $.isArray(v) ? v.join(',') : $.trim(v || '');
            if (required[$f.attr('name')] && !v) { missing.push($f.parent().contents().first().text()); }
            result[$f.attr('name')] = v;
        });
        if (missing.length) { alert('请填写 / Required: ' + missing.join(', ')); return null; }
        return result;
    }

    return { build: build, values: values };
})(jQuery);
