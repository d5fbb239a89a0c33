// Stand-in for the Bit.Butil package's script (not served here): only what its C# classes call.
window.BitButil = (() => {
    const shortcuts = new Map();
    // Same bits as ButilModifiers: Alt 1, Ctrl 2, Meta 4, Shift 8.
    const held = e => (e.altKey ? 1 : 0) | (e.ctrlKey ? 2 : 0) | (e.metaKey ? 4 : 0) | (e.shiftKey ? 8 : 0);
    const askBeforeLeaving = e => { e.preventDefault(); e.returnValue = ''; };
    return {
        cookie: {
            set(text) { document.cookie = text; }
        },
        keyboard: {
            add(id, key, modifiers, preventDefault, stopPropagation, repeat, dotnet) {
                const listener = e => {
                    if ((e.key !== key && e.code !== key) || held(e) !== modifiers || (e.repeat && !repeat)) return;
                    if (preventDefault) e.preventDefault();
                    if (stopPropagation) e.stopPropagation();
                    dotnet.invokeMethodAsync('InvokeHandler', id);
                };
                shortcuts.set(id, listener);
                document.addEventListener('keydown', listener);
            },
            remove(ids) {
                for (const id of ids) {
                    const listener = shortcuts.get(id);
                    if (listener) document.removeEventListener('keydown', listener);
                    shortcuts.delete(id);
                }
            }
        },
        window: {
            addBeforeUnload() { window.addEventListener('beforeunload', askBeforeLeaving); },
            removeBeforeUnload() { window.removeEventListener('beforeunload', askBeforeLeaving); }
        },
        navigator: {
            isOnLine: () => navigator.onLine
        }
    };
})();
