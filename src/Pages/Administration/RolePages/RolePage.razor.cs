/*
 * Passes the route's RoleId to the view model as a Guid so that it loads that role.
 */
using Microsoft.AspNetCore.Components;
using UI_DSM.Client.ViewModels.Pages.Administration.RolePages;

namespace UI_DSM.Client.Pages.Administration.RolePages;


public partial class RolePage
{
	[Parameter]
	public string RoleId { get; set; } = default!;

	[Inject]
	public IRolePageViewModel ViewModel { get; set; } = default!;


	protected override async Task OnInitializedAsync()
	{
		// A RoleId that is not a GUID throws FormatException.
		await ViewModel.OnInitializedAsync(new Guid(RoleId));
	}
}
