// Writes the viewer movie into the container element with the given id.
function embedViewer(containerId, movie, width, height, flashvars) {
    var html = '<object type="application/x-shockwave-flash" data="' + movie + '"' +
        ' width="' + width + '" height="' + height + '">' +
        '<param name="movie" value="' + movie + '">' +
        '<param name="flashvars" value="' + flashvars + '">' +
        '</object>';
    document.getElementById(containerId).innerHTML = html;
}
