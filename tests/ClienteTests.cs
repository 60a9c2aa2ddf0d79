/*
 * Renders the components with bUnit on the same authentication registrations Program makes, with
 * the JavaScript calls stubbed.
 */
using Bunit;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.WebAssembly.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Prilaria.GeneraEmpresasDev.Client.Shared;
using Xunit;

namespace Prilaria.GeneraEmpresasDev.Client.Tests
{
    /// <summary>Components on the services of Program.</summary>
    public class ClienteTests : BunitContext
    {
        public ClienteTests()
        {
            // In Loose mode, JavaScript calls that have no setup return default values instead of
            // failing the test.
            JSInterop.Mode = JSRuntimeMode.Loose;
            // Earlier registrations are removed so that AddOidcAuthentication below supplies these
            // services, as in Program.
            Services.RemoveAll<AuthenticationStateProvider>();
            Services.RemoveAll<IAuthorizationService>();
            Services.AddScoped<HttpClient>();
            Services.AddOidcAuthentication(options => options.ProviderOptions.ClientId = "genera-empresas");
            Services.AddCascadingAuthenticationState();
        }

        [Fact]
        public void AppMuestraElLayout()
        {
            // The test address matches no page, so main holds the NotFound message and the header
            // shows the sign-in link.
            var app = Render<App>();
            Assert.Equal("No hay nada en esta dirección.", app.Find("main").TextContent);
            Assert.Equal("Iniciar sesión", app.Find("header li > a[href='authentication/login']").TextContent);
            app.Find("footer");
            app.Find("a.back-to-top[onclick='topFunction()']");
            Assert.Empty(app.FindAll(".cargando"));
            JSInterop.VerifyInvoke("initializeJSMethods");
        }

        [Fact]
        public void CargandoCubreLaPagina()
        {
            Render<Cargando>(p => p.Add(c => c.cargando, true)).Find(".cargando");
        }

        [Fact]
        public void UsuarioConectadoCierraSesion()
        {
            // Stubs the user lookup that the OIDC services make through JavaScript, returning an
            // account whose "name" property becomes the user's name.
            JSInterop.Setup<RemoteUserAccount>("AuthenticationService.getUser").SetResult(new() { AdditionalProperties = new Dictionary<string, object> { ["name"] = "ana" } });
            var login = Render<LoginDisplay>();
            // The authentication state resolves asynchronously, so the assertion is retried until
            // the name appears.
            login.WaitForAssertion(() => Assert.Equal("ana", login.Find("li").TextContent));
            login.Find("button").Click();
            // The click goes through bUnit's NavigationManager, whose Uri then ends with the
            // logout address.
            Assert.EndsWith("/authentication/logout", Services.GetService<NavigationManager>().Uri);
        }
    }
}
