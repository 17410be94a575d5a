/*
 * Loads one project from the route's ProjectId and re-renders when the loaded project or the
 * creation mode changes; the subscriptions are made before loading, so changes during loading
 * redraw the page.
 */
using System.Reactive.Linq;
using Microsoft.AspNetCore.Components;
using ReactiveUI;
using UI_DSM.Client.ViewModels.Pages.Administration.ProjectPages;
using UI_DSM.Shared.Models;

namespace UI_DSM.Client.Pages.Administration.ProjectPages;


public partial class ProjectPage
{
	[Parameter]
	public string ProjectId { get; set; } = default!;

	[Inject]
	public IProjectPageViewModel ViewModel { get; set; } = default!;


	public void Dispose() { disposables.ForEach(x => x.Dispose()); }

	protected override async Task OnInitializedAsync()
	{
		disposables.Add(this.WhenAnyValue(x => x.ViewModel.ProjectDetailsViewModel.Project).Subscribe(_ => InvokeAsync(StateHasChanged)));
		disposables.Add(this.WhenAnyValue(x => x.ViewModel.IsOnCreationMode).Subscribe(_ => InvokeAsync(StateHasChanged)));

		// new Guid throws FormatException when ProjectId is not a valid GUID string.
		await ViewModel.OnInitializedAsync(new Guid(ProjectId));
	}
}
