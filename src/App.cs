/*
 * Routes each address to a page in this assembly and renders it inside MainLayout. An address that
 * matches no page gets a fixed message inside the same layout, so the layout appears either way.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Prilaria.GeneraEmpresasDev.Client.Shared;

namespace Prilaria.GeneraEmpresasDev.Client
{
    /// <summary>Root component: every address inside MainLayout.</summary>
    public class App : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<Router>(0);
            builder.AddAttribute(1, nameof(Router.AppAssembly), typeof(App).Assembly);
            // Router calls this fragment with the matched route. RouteView renders that page and
            // uses MainLayout only when the page declares no layout of its own.
            builder.AddAttribute(2, nameof(Router.Found), (RenderFragment<RouteData>)(routeData => found =>
            {
                found.OpenComponent<RouteView>(3);
                found.AddAttribute(4, nameof(RouteView.RouteData), routeData);
                found.AddAttribute(5, nameof(RouteView.DefaultLayout), typeof(MainLayout));
                found.CloseComponent();
            }));
            // Used when no page route matches. LayoutView puts the plain-text message into
            // MainLayout's body, which the test reads from the main element.
            builder.AddAttribute(6, nameof(Router.NotFound), (RenderFragment)(notFound =>
            {
                notFound.OpenComponent<LayoutView>(7);
                notFound.AddAttribute(8, nameof(LayoutView.Layout), typeof(MainLayout));
                notFound.AddAttribute(9, nameof(LayoutView.ChildContent), (RenderFragment)(main => main.AddContent(10, "No hay nada en esta dirección.")));
                notFound.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }
}
