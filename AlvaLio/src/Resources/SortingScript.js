// Sorting of the report's tables: a click on a column header sorts the rows by that column,
// a second click reverses the order. Numbers sort by value, text alphabetically.
$(function () {
    $('table.datatable th').click(function () {
        var th = $(this), table = th.closest('table'), index = th.index();
        var asc = !th.hasClass('asc');
        table.find('th').removeClass('asc desc');
        th.addClass(asc ? 'asc' : 'desc');
        var tbody = table.children('tbody');
        var rows = tbody.children('tr').get();
        rows.sort(function (a, b) {
            var x = $(a).children('td').eq(index).text(), y = $(b).children('td').eq(index).text();
            var nx = parseFloat(x), ny = parseFloat(y);
            var r = (!isNaN(nx) && !isNaN(ny) && isFinite(x) && isFinite(y)) ? nx - ny : x.localeCompare(y);
            return asc ? r : -r;
        });
        $.each(rows, function (i, row) { tbody.append(row); });
    });
});
