function topFunction() {
    window.scrollTo(0, 0);
}

function initializeJSMethods() {
    window.addEventListener('scroll', function () {
        document.querySelector('.back-to-top').classList.toggle('active', window.scrollY > 100);
    });
}
