// Hands the page's typed, scanned and pasted text to MainLayout: the characters typed outside an
// input before Enter go to OnGlobalEnter, pasted text to OnGlobalPaste; hiding and showing the page
// call OnAppMinimized and OnAppActivated.
window.globalKeyListener = {
    init: function (dotNetRef) {
        let buffer = "";
        const isInput = (el) => el && (el.tagName === "INPUT" || el.tagName === "TEXTAREA" || el.isContentEditable);

        document.addEventListener("keydown", (e) => {
            if (isInput(e.target)) { buffer = ""; return; }
            if (e.key === "Enter") {
                if (buffer.length > 0) dotNetRef.invokeMethodAsync("OnGlobalEnter", buffer);
                buffer = "";
            } else if (e.key.length === 1) {
                buffer += e.key;
            }
        });

        document.addEventListener("paste", (e) => {
            if (isInput(e.target)) return;
            const text = (e.clipboardData || window.clipboardData).getData("text");
            if (text) dotNetRef.invokeMethodAsync("OnGlobalPaste", text);
        });

        document.addEventListener("visibilitychange", () => {
            dotNetRef.invokeMethodAsync(document.hidden ? "OnAppMinimized" : "OnAppActivated");
        });
    }
};
