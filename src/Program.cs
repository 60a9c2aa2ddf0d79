/*
 * Starts the WebAssembly client. It mounts App and HeadOutlet, then registers an HttpClient, OIDC
 * sign-in and cascading authentication state before building and running the host.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;

namespace Prilaria.GeneraEmpresasDev.Client
{
    /// <summary>Start of the client.</summary>
    public class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.RootComponents.Add<App>("#app");
            builder.RootComponents.Add<HeadOutlet>("head::after");

            // Requests made with relative URLs resolve against the address the app is served from.
            builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
            // Provider options such as authority and client id are read from the "Local"
            // configuration section.
            builder.Services.AddOidcAuthentication(options => builder.Configuration.Bind("Local", options.ProviderOptions));
            builder.Services.AddCascadingAuthenticationState();

            await builder.Build().RunAsync();
        }
    }
}
