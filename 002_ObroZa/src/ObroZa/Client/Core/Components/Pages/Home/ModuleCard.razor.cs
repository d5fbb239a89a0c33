/*
 * Card component that, when its module is present, stores that module's id as the parent module id
 * and navigates to the content page with the product id and parent module id in the query string.
 */
using Microsoft.AspNetCore.Components;
using ObroZa.Client.Core.Services.Contracts;
using ObroZa.Shared.Dtos;
using ObroZa.Shared.Dtos.Content;
using System.Threading.Tasks;

namespace ObroZa.Client.Core.Components.Pages.Home;

public partial class ModuleCard : AppComponentBase
{
	[Parameter] public EvtaBexDto Product { get; set; }
	[Parameter] public RioModuleDto Module { get; set; }
	[Parameter] public AuthorDto? Author { get; set; } = new();
	[Parameter] public RioContentDto? Content { get; set; }
	[Parameter] public int ParentModuleId { get; set; } 
	[Parameter] public bool Horizontal { get; set; }
	[Parameter] public string? Class { get; set; }
	[Parameter] public string? Style { get; set; }


	public async Task SetModuleId()
	{
		// A null Module leaves ParentModuleId unchanged and skips navigation; Product is read
		// unchecked, so it must be set.
		if(this.Module is not null)
		{
			ParentModuleId = this.Module.Id;
			NavigationManager.NavigateTo($"/content?ProductId={Product.ProductId}&ParentModuleId={ParentModuleId}");

		}
	}

}
