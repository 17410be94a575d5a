/*
 * Re-renders the popup whenever its view model's visibility flag changes, and holds that
 * subscription until the component is disposed.
 */
using System.Reactive.Linq;
using Microsoft.AspNetCore.Components;
using ReactiveUI;
using UI_DSM.Client.ViewModels.Components;

namespace UI_DSM.Client.Components;

public partial class ConfirmCancelPopup: IDisposable
{
	[Parameter]
	public IConfirmCancelPopupViewModel ViewModel { get; set; } = default!;

	private IDisposable disposable = default!;

	protected override Task OnInitializedAsync()
	{
		// InvokeAsync moves StateHasChanged onto the renderer's context, because the change may be
		// raised from elsewhere.
		disposable = this.WhenAnyValue(x => x.ViewModel.IsVisible).Subscribe(_ => InvokeAsync(StateHasChanged));
		return base.OnInitializedAsync();
	}

	public void Dispose() => disposable.Dispose();
}
