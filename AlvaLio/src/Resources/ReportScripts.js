// Tabs, toggles and export of the file preparation report (FilePrepLogger writes the page).
$(function () {
    // Tabs: the link's href names the tab to show.
    function showTab(link) {
        $('.tab-links li').removeClass('active');
        $(link).closest('li').addClass('active');
        $('.tabs .tab').removeClass('active');
        $($(link).attr('href')).addClass('active');
    }
    $('.tab-links a').click(function (e) { e.preventDefault(); showTab(this); });
    showTab($('.tab-links li.active a'));

    // A section's row counter opens and closes its table; a group's header opens and closes the group.
    $('a.tooglebutton').click(function (e) {
        e.preventDefault();
        $(this).parent().find('.tablecontent').toggleClass('open');
    });
    $('a.tooglepart').click(function (e) {
        e.preventDefault();
        $(this).closest('.tab-inside-border').children('.tab-content').toggle();
    });
    $('#ExpandAll').click(function (e) {
        e.preventDefault();
        $('.tab-inside-border > .tab-content').show();
        $('.tablecontent').addClass('open');
    });
    $('#CollapseAll').click(function (e) {
        e.preventDefault();
        $('.tablecontent').removeClass('open');
        $('.tab-inside-border > .tab-content').hide();
    });

    // Export: the section's table is saved as a CSV file.
    $('a[id="export"]').click(function (e) {
        e.preventDefault();
        var csv = $(this).parent().find('table.datatable tr').map(function () {
            return $(this).children('th, td').map(function () {
                return '"' + $(this).text().replace(/"/g, '""') + '"';
            }).get().join(',');
        }).get().join('\r\n');
        var blob = new Blob([csv], { type: 'text/csv' });
        if (window.navigator.msSaveBlob) {
            window.navigator.msSaveBlob(blob, 'FilePrepAnalysis.csv');
        } else {
            var a = $('<a>').attr({ href: URL.createObjectURL(blob), download: 'FilePrepAnalysis.csv' }).appendTo('body');
            a[0].click();
            a.remove();
        }
    });
});
