/*
 * solvotra.js - the few client helpers the SOLVOTRA pages share. Load jQuery (Scripts/lib) first.
 *
 * solvotra.callService(url, args, done, fail)
 *     POSTs args as JSON to an ASMX script-service method and calls done(d) with the answer's d.
 *     Most methods answer JSON text (ToJson); such a d is parsed first, so done gets objects (or null).
 *     fail(message) gets the server's error message; without fail it is alerted.
 *     e.g. solvotra.callService('/Services/Platform/MenuService.asmx/GetMenuByKey', {key: 3}, function (m) { ... });
 * solvotra.pagedTable(table, url, args, columns, pageSize)
 *     Fills a <table> from a paged method that takes pageIndex (0-based) and pageSize plus args
 *     and answers {total, rows} (and footer rows, shown last, when it has them). columns: [{field: 'Name', title: '名称', format: function (value, row) {}}].
 *     Adds a pager after the table; a click selects a row. Returns {reload(newArgs), selected(), rows()}.
 * solvotra.fillForm(container, obj) / solvotra.collectForm(container)
 *     Copy values between an object and the inputs, selects and textareas inside container
 *     (matched by name, else id).
 * solvotra.query(name)
 *     The value of ?name= in the page's address, or null.
 * solvotra.fillSelect(select, url, args, text)
 *     Appends an <option value="Key"> per item of a list method's answer, showing item[text || 'Name'].
 *     Returns the call, so a page can wait for its lists: $.when(fillSelect(...), ...).then(load).
 */
var solvotra = (function ($) {
    function parse(d) {
        if (typeof d === 'string' && /^\s*([\[{]|null\s*$)/.test(d)) {
            try { return JSON.parse(d); } catch (e) { }
        }
        return d;
    }

    function callService(url, args, done, fail) {
        return $.ajax({
            type: 'POST',
            url: url,
            data: JSON.stringify(args || {}),
            contentType: 'application/json; charset=utf-8',
            dataType: 'json'
        }).done(function (r) {
            if (done) { done(parse(r.d)); }
        }).fail(function (x) {
            var message = x.statusText;
            try { message = JSON.parse(x.responseText).Message || message; } catch (e) { }
            (fail || alert)(message);
        });
    }

    function text(value) {
        return $('<div/>').text(value === null || value === undefined ? '' : value).html();
    }

    function pagedTable(table, url, args, columns, pageSize) {
        var $table = $(table), pageIndex = 0, rows = [], selectedRow = null;
        var $pager = $('<div class="pager"/>').insertAfter($table);
        pageSize = pageSize || 10;

        function load() {
            var query = $.extend({}, args, { pageIndex: pageIndex, pageSize: pageSize });
            callService(url, query, function (data) {
                rows = (data && data.rows) || [];
                selectedRow = null;
                var html = '<tr>' + $.map(columns, function (c) { return '<th>' + text(c.title || c.field) + '</th>'; }).join('') + '</tr>';
                $.each(rows, function (i, row) {
                    html += '<tr data-row="' + i + '">' + $.map(columns, function (c) {
                        return '<td>' + (c.format ? c.format(row[c.field], row) : text(row[c.field])) + '</td>';
                    }).join('') + '</tr>';
                });
                $.each((data && data.footer) || [], function (i, row) {
                    html += '<tr class="footer">' + $.map(columns, function (c) { return '<td>' + text(row[c.field]) + '</td>'; }).join('') + '</tr>';
                });
                $table.html(html);
                var total = (data && data.total) || 0, pages = Math.max(1, Math.ceil(total / pageSize));
                $pager.html('<button type="button" data-go="-1">&lt;</button> ' + (pageIndex + 1) + ' / ' + pages +
                    ' <button type="button" data-go="1">&gt;</button> (' + total + ')');
                $pager.find('button').prop('disabled', function () {
                    var go = +$(this).data('go');
                    return pageIndex + go < 0 || pageIndex + go >= pages;
                });
            });
        }

        $pager.on('click', 'button', function () { pageIndex += +$(this).data('go'); load(); });
        $table.on('click', 'tr[data-row]', function () {
            $table.find('tr').removeClass('selected');
            selectedRow = rows[+$(this).addClass('selected').data('row')];
        });
        load();
        return {
            reload: function (newArgs) { if (newArgs) { args = newArgs; pageIndex = 0; } load(); },
            selected: function () { return selectedRow; },
            rows: function () { return rows; }
        };
    }

    function field($container, name) {
        var $f = $container.find('[name="' + name + '"]');
        return $f.length ? $f : $container.find('#' + name);
    }

    function fillForm(container, obj) {
        var $c = $(container);
        $.each(obj || {}, function (name, value) {
            var $f = field($c, name);
            if ($f.is(':checkbox')) { $f.prop('checked', !!value); } else { $f.val(value === null ? '' : value); }
        });
    }

    function collectForm(container) {
        var obj = {};
        $(container).find('input[name], input[id], select, textarea').each(function () {
            var $f = $(this), name = $f.attr('name') || $f.attr('id');
            if (!name || $f.is(':button, :submit, :file') || ($f.is(':radio') && !$f.prop('checked'))) { return; }
            obj[name] = $f.is(':checkbox') ? $f.prop('checked') : $f.val();
        });
        return obj;
    }

    function query(name) {
        var m = new RegExp('[?&]' + name + '=([^&#]*)', 'i').exec(window.location.search);
        return m ? decodeURIComponent(m[1].replace(/\+/g, ' ')) : null;
    }

    function fillSelect(select, url, args, text) {
        return callService(url, args, function (items) {
            $.each(items || [], function (i, item) { $('<option/>').val(item.Key).text(item[text || 'Name']).appendTo(select); });
        });
    }

    return { callService: callService, pagedTable: pagedTable, fillForm: fillForm, collectForm: collectForm, query: query, fillSelect: fillSelect };
})(jQuery);
