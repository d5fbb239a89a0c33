// Stand-in for Zoom's Meeting SDK (component view), whose meeting service can't be had here. It
// joins no meeting and calls no Zoom address: join shows, in the root element given to init, the
// values it was asked to join with; leaveMeeting takes them away.
window.ZoomMtgEmbedded = {
    createClient: () => {
        let root = null;
        return {
            init: async (options) => { root = options.zoomAppRoot; },
            join: async (meeting) => {
                const list = document.createElement('dl');
                list.className = 'zoom-meeting';
                Object.entries(meeting).forEach(([name, value]) => {
                    const term = document.createElement('dt');
                    term.textContent = name;
                    const detail = document.createElement('dd');
                    detail.textContent = value;
                    list.append(term, detail);
                });
                root.replaceChildren(list);
            },
            leaveMeeting: async () => root?.replaceChildren()
        };
    }
};
