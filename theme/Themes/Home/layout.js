// Modal forms and script-filled lists for every page.
// A [data-modal] element opens that page in the modal host; its form is posted back to the same address and a
// 204 answer closes the modal and reloads the lists. A table[data-list] is filled from its address with the
// values of the page's form.filter, one cell for each th[data-field], and an Edit button where data-edit is set.
const modal = () => document.getElementById('modal');

async function loadList(table) {
    const query = new URLSearchParams(), filter = document.querySelector('form.filter');
    if (filter) for (const [key, value] of new FormData(filter)) query.append(key.split('.').pop(), value);
    const { items } = await (await fetch(table.dataset.list + '?' + query)).json();
    const fields = [...table.querySelectorAll('th[data-field]')].map(th => th.dataset.field);
    const body = table.tBodies[0];
    body.replaceChildren();
    for (const item of items) {
        const row = body.insertRow();
        for (const field of fields) {
            row.insertCell().textContent = String(item[field] ?? '').replace(/^(\d{4}-\d\d-\d\d)T(\d\d:\d\d:\d\d).*/, '$1 $2');
        }
        if (table.dataset.edit) {
            const edit = row.insertCell().appendChild(document.createElement('button'));
            edit.textContent = table.dataset.editText;
            edit.dataset.modal = table.dataset.edit + '?Id=' + item.id;
        }
    }
}

const loadLists = () => document.querySelectorAll('table[data-list]').forEach(loadList);
loadLists();

document.addEventListener('click', async e => {
    const opener = e.target.closest('[data-modal]');
    if (opener) {
        modal().dataset.url = opener.dataset.modal;
        modal().innerHTML = await (await fetch(opener.dataset.modal)).text();
        modal().showModal();
    } else if (e.target.closest('#modal [data-close]')) {
        modal().close();
    }
});

document.addEventListener('submit', async e => {
    const form = e.target;
    if (form.closest('#modal')) {
        e.preventDefault();
        const response = await fetch(modal().dataset.url, { method: 'POST', body: new FormData(form) });
        if (response.status !== 204) return alert(await response.text());
        modal().close();
        loadLists();
    } else if (form.matches('form.filter')) {
        e.preventDefault();
        loadLists();
    }
});
