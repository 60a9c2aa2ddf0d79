/*
 * Builds the shell that wraps every routed page: the browser title, the navigation header, the
 * page content inside a main element, a footer, a back-to-top link and a loading component. The
 * tree is built by hand, so each Open call needs a matching Close and sequence numbers must stay
 * constant literals. After the first render it runs a JavaScript initializer once, so scripts can
 * reach the elements just rendered.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.JSInterop;

namespace Prilaria.GeneraEmpresasDev.Client.Shared
{
    public class MainLayout : LayoutComponentBase
    {
        /// <summary>
        /// The same text is written again in NavMenu's logo markup, so changing it here does not
        /// change the header.
        /// </summary>
        private const string Titulo = "Gestión de Respaldos de Bases de Datos Clientes";

        /// <summary>
        /// This value is passed to the Cargando component on each render and starts as false.
        /// </summary>
        private bool cargando = false;

        [Inject]
        private NavigationManager NavigationManager { get; set; }

        [Inject]
        private IAccessTokenProvider AccessTokenProvider { get; set; }

        [Inject]
        private HttpClient http { get; set; }

        [Inject]
        private IJSRuntime js { get; set; }

        /// <summary>
        /// Literal sequence numbers let the renderer match frames between renders; gaps such as 9
        /// do no harm.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            // The fragment writes into its own builder, so sequence 2 inside it is separate from
            // the outer numbering.
            builder.AddAttribute(1, nameof(PageTitle.ChildContent),
                (RenderFragment)(titulo => titulo.AddContent(2, Titulo)));
            builder.CloseComponent();

            builder.AddMarkupContent(3, "\r\n\r\n");
            builder.OpenComponent<NavMenu>(4);
            builder.CloseComponent();
            builder.AddMarkupContent(5, "\r\n\r\n");

            builder.OpenElement(6, "main");
            builder.AddAttribute(7, "id", "main");
            builder.AddAttribute(8, "class", "main");
            // Body is the routed page content supplied through LayoutComponentBase.
            builder.AddContent(10, Body);
            builder.CloseElement();

            builder.AddMarkupContent(11,
                "\r\n\r\n<footer id=\"footer\" class=\"footer\"></footer>\r\n\r\n");
            // The onclick calls a global JavaScript function named topFunction, so the link only
            // works when the page defines it.
            builder.AddMarkupContent(12,
                "<a onclick=\"topFunction()\" class=\"back-to-top d-flex align-items-center justify-content-center\">" +
                "<i class=\"bi bi-arrow-up-short\"></i></a>\r\n\r\n");

            builder.OpenComponent<Cargando>(13);
            builder.AddAttribute(14, "cargando", cargando);
            builder.CloseComponent();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            // Se inicializan los JSMethods, espera a que se renderice completo.
            if (firstRender)
            {
                // The firstRender check stops the scripts from being initialized again on later
                // renders.
                await js.InvokeVoidAsync("initializeJSMethods");
            }
        }
    }
}
