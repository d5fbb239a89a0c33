// The Core's player functions, called from its player pages through IJSRuntime. The players the
// pages name (Playerjs, Vidstack) are outside libraries that this build does not ship: this file is
// no rebuild of them, it plays the video plainly in an HTML5 <video> element placed in the element
// whose id the caller passes, and reports the player's events to the caller's
// [JSInvokable("PlayerjsEvents")] method as (event, element id, data).

(function () {
    // One <video> per element id; a new Init in the same element replaces the old one.
    const players = {};

    function create(dotnetRef, id, src, autoplay, watermark, events) {
        destroy(id);
        const host = document.getElementById(id);
        if (!host) return null;
        const video = document.createElement('video');
        video.controls = true;
        video.autoplay = !!autoplay;
        video.className = 'core-player';
        video.src = src;
        host.appendChild(video);
        let mark = null;
        if (watermark) {
            mark = document.createElement('div');
            mark.className = 'core-player-watermark';
            mark.textContent = watermark;
            host.appendChild(mark);
        }
        const report = (name, data) => dotnetRef.invokeMethodAsync('PlayerjsEvents', name, id, String(data ?? ''));
        // Each entry: the <video> event, the name the caller's handler reads, and what it sends.
        events.forEach(([domEvent, name, data, once]) =>
            video.addEventListener(domEvent, () => report(name, data(video)), { once: !!once }));
        players[id] = { video, mark };
        return video;
    }

    function any() { return Object.values(players).map(p => p.video); }

    function destroy(id) {
        const player = players[id];
        if (!player) return;
        player.video.pause();
        player.video.removeAttribute('src');
        player.video.load();
        player.video.remove();
        player.mark?.remove();
        delete players[id];
    }

    const time = v => v.currentTime;
    const speed = v => v.playbackRate;

    // VideoPlayerPage: the names PlayerEventMessages holds; "playing" carries the speed, the rest the time.
    window.PLAYERJS = {
        Init: (dotnetRef, id, src, autoplay, watermark) => create(dotnetRef, id, src, autoplay, watermark, [
            ['play', 'play', time], ['pause', 'pause', time], ['playing', 'playing', speed],
            ['ratechange', 'playing', speed], ['ended', 'ended', time], ['error', 'error', time]]),
        Method: (name, value) => {
            if (name !== 'seek') return;
            any().forEach(v => {
                if (v.readyState > 0) v.currentTime = Number(value) || 0;
                else v.addEventListener('loadedmetadata', () => v.currentTime = Number(value) || 0, { once: true });
            });
        },
        Pause: () => any().forEach(v => v.pause())
    };

    // The watch-time allowance ran out: the player stops and is taken away.
    window.ClosePlayer = { Init: () => Object.keys(players).forEach(destroy) };

    // OpenVideoPlayerPage: "ready" once the video can play, "error" when it cannot.
    window.playerInstance = {
        playPlaylist: (dotnetRef, id, src, autoplay, watermark) => create(dotnetRef, id, src, autoplay, watermark, [
            ['canplay', 'ready', time, true], ['error', 'error', time]]),
        stop: () => any().forEach(v => v.pause()),
        Destroy: () => Object.keys(players).forEach(destroy)
    };

    // VodPlayer (hosted by the Windows player windows): the event names its handler reads.
    window.initializePlayer = (dotnetRef, id, src, autoplay, watermark) => create(dotnetRef, id, src, autoplay, watermark, [
        ['canplay', 'CanPlay', time, true], ['play', 'play', time], ['pause', 'pause', time], ['seeked', 'seeked', time],
        ['ended', 'ended', time], ['ratechange', 'rateChange', speed], ['enterpictureinpicture', 'enterpictureinpicture', time]]);
    window.pauseVideo = () => any().forEach(v => v.pause());
    window.destroyVidstack = () => Object.keys(players).forEach(destroy);
    window.destroyVideo = () => Object.keys(players).forEach(destroy);

    // PdfViewerPage: leaves full screen.
    window.ControlFullScreen = () => document.fullscreenElement ? document.exitFullscreen() : Promise.resolve();
})();
