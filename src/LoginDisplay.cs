/*
 * Renders header list items that depend on sign-in state. AuthorizeView reads the cascading
 * authentication state registered in Program. A signed-in user sees their name and a sign-out
 * button. Anyone else sees a link to the sign-in page.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

namespace Prilaria.GeneraEmpresasDev.Client.Shared
{
    /// <summary>Sign-in area of the header.</summary>
    public class LoginDisplay : ComponentBase
    {
        [Inject]
        private NavigationManager NavigationManager { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<AuthorizeView>(0);
            // The name shown is Identity.Name from the authentication state, and the test expects
            // it to come from the account's "name" property.
            builder.AddAttribute(1, nameof(AuthorizeView.Authorized), (RenderFragment<AuthenticationState>)(context => conectado =>
            {
                conectado.OpenElement(2, "li");
                conectado.AddContent(3, context.User.Identity.Name);
                conectado.CloseElement();
                conectado.OpenElement(4, "li");
                conectado.OpenElement(5, "button");
                // The button calls NavigateToLogout instead of using a plain link, so the logout
                // page receives the navigation state it needs to accept the sign-out.
                conectado.AddAttribute(6, "onclick", EventCallback.Factory.Create(this, () => NavigationManager.NavigateToLogout("authentication/logout")));
                conectado.AddContent(7, "Cerrar sesión");
                conectado.CloseElement();
                conectado.CloseElement();
            }));
            // The link targets authentication/login, which the Authentication page handles.
            builder.AddAttribute(8, nameof(AuthorizeView.NotAuthorized), (RenderFragment<AuthenticationState>)(context => anonimo =>
                anonimo.AddMarkupContent(9, "<li><a href=\"authentication/login\">Iniciar sesión</a></li>")));
            builder.CloseComponent();
        }
    }
}
