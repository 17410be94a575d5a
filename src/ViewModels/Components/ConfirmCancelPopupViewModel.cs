/*
 * Describes a reusable confirm-or-cancel popup. Its owner sets the header and content text, the
 * two button styles and the OnCancel and OnConfirm callbacks, then sets IsVisible to show or hide
 * it.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;

namespace UI_DSM.Client.ViewModels.Components;

public interface IConfirmCancelPopupViewModel
{
	string HeaderText { get; set; }
	string ContentText { get; set; }
	bool IsVisible { get; set; }
	ButtonRenderStyle CancelRenderStyle { get; set; }
	ButtonRenderStyle ConfirmRenderStyle { get; set; }
	EventCallback OnCancel { get; set; }
	EventCallback OnConfirm { get; set; }
}

public class ConfirmCancelPopupViewModel : ReactiveObject, IConfirmCancelPopupViewModel
{
	public string HeaderText { get; set; } = "";
	public string ContentText { get; set; } = "";
	/// <summary>
	/// Only IsVisible raises a change notification. The texts, styles and callbacks are plain
	/// properties that raise none.
	/// </summary>
	public bool IsVisible { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
	public ButtonRenderStyle CancelRenderStyle { get; set; }
	public ButtonRenderStyle ConfirmRenderStyle { get; set; }
	public EventCallback OnCancel { get; set; }
	public EventCallback OnConfirm { get; set; }
}
