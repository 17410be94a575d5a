/*
 * Holds view models for the administration popups and detail panels. Only ProjectDetailsViewModel
 * raises a property-change notification, which happens when its Project is set to a different
 * value.
 */
namespace UI_DSM.Client.ViewModels.Components.Administration;

public class UserRegistrationViewModel;

public class UserDetailsViewModel
{
	public UserEntity User { get; set; } = default!;
}

public class ProjectDetailsViewModel : ReactiveObject
{
	public Project? Project { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
}

public class RoleDetailsViewModel
{
	public Role? Role { get; set; }
}

public class ParticipantCreationViewModel;
