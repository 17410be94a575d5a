/*
 * Backs the role page. It loads a copy of the role by id and lets the view toggle
 * ModificationEnabled. UpdateRole writes the edited name back onto the stored role.
 */
namespace UI_DSM.Client.ViewModels.Pages.Administration.RolePages;

public interface IRolePageViewModel
{
	RoleDetailsViewModel RoleDetailsViewModel { get; }
	IErrorMessageViewModel ErrorMessageViewModel { get; }
	bool ModificationEnabled { get; set; }
	Task UpdateRole();
	Task OnInitializedAsync(Guid roleId);
}

public class RolePageViewModel(ServerStandIn server, IErrorMessageViewModel errorMessage) : IRolePageViewModel
{
	public RoleDetailsViewModel RoleDetailsViewModel { get; } = new();
	public IErrorMessageViewModel ErrorMessageViewModel => errorMessage;
	public bool ModificationEnabled { get; set; }

	public Task UpdateRole()
	{
		// Only RoleName is copied back, onto the stored role whose Id matches the copy's Id. This
		// needs OnInitializedAsync to have found a role: a null Role or a missing stored entry
		// throws.
		server.Roles.Find(x => x.Id == RoleDetailsViewModel.Role!.Id)!.RoleName = RoleDetailsViewModel.Role!.RoleName;
		ModificationEnabled = false;
		return Task.CompletedTask;
	}

	public Task OnInitializedAsync(Guid roleId)
	{
		// The with expression makes a new copy of the record, so edits in the form touch only the
		// copy until UpdateRole runs. An unknown id gives null.
		RoleDetailsViewModel.Role = server.Roles.Find(x => x.Id == roleId) is { } role ? role with { } : null;
		return Task.CompletedTask;
	}
}
