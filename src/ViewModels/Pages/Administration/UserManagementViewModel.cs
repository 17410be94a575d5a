/*
 * Drives the user list page. OnInitializedAsync fills the observable Users list from the server's
 * users and wires the shared confirm popup for deletion. AskConfirmDeleteUser records the chosen
 * user and shows the popup; confirming removes that user from both the server list and Users,
 * while cancelling only hides the popup. OnInitializedAsync must run before any delete is asked,
 * since it sets the popup's header and callbacks.
 */
using DynamicData;
using Microsoft.AspNetCore.Components;

namespace UI_DSM.Client.ViewModels.Pages.Administration;

public interface IUserManagementViewModel
{
	IConfirmCancelPopupViewModel ConfirmCancelPopup { get; }
	IErrorMessageViewModel ErrorMessageViewModel { get; }
	UserRegistrationViewModel UserRegistrationViewModel { get; }
	UserDetailsViewModel UserDetailsViewModel { get; }
	SourceList<UserEntity> Users { get; }
	bool IsOnCreationMode { get; set; }
	bool IsOnDetailsViewMode { get; set; }
	void OpenRegisterPopup();
	void OpenDetailsPopup(UserEntity user);
	void AskConfirmDeleteUser(UserEntity user);
	Task OnInitializedAsync();
}

public class UserManagementViewModel(ServerStandIn server, IConfirmCancelPopupViewModel confirmCancelPopup, IErrorMessageViewModel errorMessage) : ReactiveObject, IUserManagementViewModel
{
	/// <summary>
	/// Holds the user chosen by the latest AskConfirmDeleteUser. The confirm callback reads it when
	/// invoked, so a newer request replaces it.
	/// </summary>
	private UserEntity userToDelete = default!;

	public IConfirmCancelPopupViewModel ConfirmCancelPopup => confirmCancelPopup;
	public IErrorMessageViewModel ErrorMessageViewModel => errorMessage;
	public UserRegistrationViewModel UserRegistrationViewModel { get; } = new();
	public UserDetailsViewModel UserDetailsViewModel { get; } = new();
	public SourceList<UserEntity> Users { get; } = new();
	public bool IsOnCreationMode { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }
	public bool IsOnDetailsViewMode { get => field; set => this.RaiseAndSetIfChanged(ref field, value); }

	public Task OnInitializedAsync()
	{
		// Users is a separate list from server.Users, so each removal has to be applied to both.
		Users.AddRange(server.Users);
		ConfirmCancelPopup.HeaderText = "Delete user";
		ConfirmCancelPopup.OnCancel = EventCallback.Factory.Create(this, () => ConfirmCancelPopup.IsVisible = false);
		ConfirmCancelPopup.OnConfirm = EventCallback.Factory.Create(this, () =>
		{
			server.Users.Remove(userToDelete);
			Users.Remove(userToDelete);
			ConfirmCancelPopup.IsVisible = false;
		});
		return Task.CompletedTask;
	}

	public void OpenRegisterPopup() => IsOnCreationMode = true;

	public void OpenDetailsPopup(UserEntity user)
	{
		UserDetailsViewModel.User = user;
		IsOnDetailsViewMode = true;
	}

	public void AskConfirmDeleteUser(UserEntity user)
	{
		userToDelete = user;
		ConfirmCancelPopup.ContentText = $"Delete the user {user.UserName}?";
		ConfirmCancelPopup.IsVisible = true;
	}
}
