/*
 * Serves every authentication/{action} address, such as login or logout, by passing the action to
 * RemoteAuthenticatorView.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;

namespace Prilaria.GeneraEmpresasDev.Client.Pages
{
    /// <summary>Sign-in and sign-out page.</summary>
    [Route("authentication/{action}")]
    public class Authentication : ComponentBase
    {
        [Parameter]
        public string Action { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<RemoteAuthenticatorView>(0);
            // The action value selects which step of the OIDC flow set up in Program runs.
            builder.AddAttribute(1, nameof(RemoteAuthenticatorView.Action), Action);
            builder.CloseComponent();
        }
    }
}
