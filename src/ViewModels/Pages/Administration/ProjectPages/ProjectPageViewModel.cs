/*
 * Backs the project page. On initialization it looks up the project by id in the ServerStandIn
 * project list and hands it to the details view model. OpenCreateParticipantPopup sets
 * IsOnCreationMode to true to open participant creation.
 */
namespace UI_DSM.Client.ViewModels.Pages.Administration.ProjectPages;

public interface IProjectPageViewModel
{
	ProjectDetailsViewModel ProjectDetailsViewModel { get; }
	ParticipantCreationViewModel ParticipantCreationViewModel { get; }
	IErrorMessageViewModel ErrorMessageViewModel { get; }
	bool IsOnCreationMode { get; set; }
	void OpenCreateParticipantPopup();
	Task OnInitializedAsync(Guid projectId);
}

public class ProjectPageViewModel(ServerStandIn server, IErrorMessageViewModel errorMessage) : ReactiveObject, IProjectPageViewModel
{
	public ProjectDetailsViewModel ProjectDetailsViewModel { get; } = new();
	public ParticipantCreationViewModel ParticipantCreationViewModel { get; } = new();
	public IErrorMessageViewModel ErrorMessageViewModel => errorMessage;
	public bool IsOnCreationMode { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

	public void OpenCreateParticipantPopup() => IsOnCreationMode = true;

	public Task OnInitializedAsync(Guid projectId)
	{
		// List.Find returns null when no project has this id, leaving Project null, and the page
		// test then expects "Project not found...". The found entity is assigned by reference, so
		// changing it changes the shared list entry.
		ProjectDetailsViewModel.Project = server.Projects.Find(x => x.Id == projectId);
		return Task.CompletedTask;
	}
}
