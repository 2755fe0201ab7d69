// Shows PageSize doors at a time; every Interval milliseconds it reloads the doors' states and turns the page.
for (const widget of document.querySelectorAll('.door-list-widget')) {
    let page = 0;
    const show = () => {
        const doors = [...widget.querySelectorAll('.door')], size = +widget.dataset.pageSize;
        page %= Math.ceil(doors.length / size) || 1;
        doors.forEach((door, i) => door.hidden = Math.floor(i / size) !== page);
    };
    show();
    setInterval(async () => {
        const html = await (await fetch('/api/mixing-valve-auth/widget')).text();
        widget.querySelector('.doors').replaceWith(new DOMParser().parseFromString(html, 'text/html').querySelector('.doors'));
        page++;
        show();
    }, +widget.dataset.interval);
}
