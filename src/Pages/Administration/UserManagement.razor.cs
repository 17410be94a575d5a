/*
 * Initializes the user-list view model, then re-renders on mode switches or when the number of
 * users changes; Dispose releases every subscription.
 */
using System.Reactive.Linq;
using Microsoft.AspNetCore.Components;
using ReactiveUI;
using UI_DSM.Client.ViewModels.Pages.Administration;

namespace UI_DSM.Client.Pages.Administration;


public partial class UserManagement
{
	[Inject]
	public IUserManagementViewModel ViewModel { get; set; } = default!;

	protected override async Task OnInitializedAsync()
	{
		await ViewModel.OnInitializedAsync();
		// These subscriptions follow initialization, and WhenAnyValue emits the current value at
		// once, so the page redraws with the loaded data.
		disposables.Add(this.WhenAnyValue(x => x.ViewModel.IsOnCreationMode).Subscribe(_ => InvokeAsync(StateHasChanged)));
		disposables.Add(this.WhenAnyValue(x => x.ViewModel.IsOnDetailsViewMode).Subscribe(_ => InvokeAsync(StateHasChanged)));
		disposables.Add(ViewModel.Users.CountChanged.Subscribe(_ => InvokeAsync(StateHasChanged)));
	}

	public void Dispose()
	{
		disposables.ForEach(x => x.Dispose());
		disposables.Clear();
	}
}
