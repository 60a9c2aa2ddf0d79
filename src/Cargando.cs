/*
 * Shows a fixed loading message while its flag is true.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Prilaria.GeneraEmpresasDev.Client.Shared
{
    /// <summary>Loading overlay.</summary>
    public class Cargando : ComponentBase
    {
        [Parameter]
        public bool cargando { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // When false, nothing is rendered, so no .cargando element exists, which the App test
            // checks.
            if (cargando)
            {
                builder.AddMarkupContent(0, "<div class=\"cargando\">Cargando...</div>");
            }
        }
    }
}
