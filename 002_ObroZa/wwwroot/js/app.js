// The Core's own browser helpers, called from the layout and pages through IJSRuntime.

// The size and place of the main content area.
window.getDimensions = function (navCollapsedClass) {
    const main = document.querySelector('main') || document.body;
    const rect = main.getBoundingClientRect();
    return { width: rect.width, height: rect.height, x: rect.x, y: rect.y };
};

window.toggleHelperBackgroundScroll = function () {
    document.body.classList.toggle('no-scroll');
};

// Hides the page's own scroll bar while a full-screen part (e.g. a touch gesture) is active.
window.setBodyOverflow = function (hidden) {
    document.body.style.overflow = hidden ? 'hidden' : '';
};
