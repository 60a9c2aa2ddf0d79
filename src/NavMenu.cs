/*
 * Renders the fixed top header: a logo block that links to the site root and shows the application
 * name, then a navigation list that holds the LoginDisplay component. The tree is built by hand,
 * so each OpenElement needs a CloseElement in reverse order, and sequence numbers must stay
 * constant literals.
 */
using System.Net.Http;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;

namespace Prilaria.GeneraEmpresasDev.Client.Shared
{
    public class NavMenu : ComponentBase
    {
        [Inject]
        private AuthenticationStateProvider AuthenticationStateProvider { get; set; }

        [Inject]
        private HttpClient Http { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "header");
            builder.AddAttribute(1, "id", "header");
            // The Bootstrap class fixed-top keeps the header pinned to the top of the viewport
            // while the page scrolls.
            builder.AddAttribute(2, "class", "header fixed-top d-flex align-items-center");

            // Logo
            builder.AddMarkupContent(4,
                "<div class=\"d-flex align-items-center justify-content-between\">" +
                "<a href=\"/\" class=\"logo d-flex align-items-center\">" +
                "<img src=\"assets/img/isotipo-icono.svg\" alt>\r\n            " +
                "<span style=\"font-size:22px\" class=\"d-none d-lg-block\">Gestión de Respaldos de Bases de Datos Clientes</span>" +
                "</a></div>\r\n\r\n    ");

            // Navegación
            builder.OpenElement(5, "nav");
            builder.AddAttribute(6, "class", "header-nav ms-auto");
            builder.OpenElement(8, "ul");
            builder.AddAttribute(9, "class", "d-flex align-items-center");
            builder.OpenComponent<LoginDisplay>(11);
            builder.CloseComponent();
            // This closes the ul and then the nav. The header stays open until the final
            // CloseElement, so both the logo and the nav end up inside it.
            builder.CloseElement();
            builder.CloseElement();

            builder.CloseElement();
        }
    }
}
