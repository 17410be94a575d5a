/*
 * Starts the Blazor WebAssembly client: it builds the host, mounts App on the #app element,
 * registers the app's services through Register and then runs.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using UI_DSM.Client;
using UI_DSM.Client.ViewModels.Pages.Administration;
using UI_DSM.Client.ViewModels.Pages.Administration.ProjectPages;
using UI_DSM.Client.ViewModels.Pages.Administration.RolePages;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
Program.Register(builder.Services);
await builder.Build().RunAsync();

public partial class Program
{
	/// <summary>
	/// Register is public and static so the tests can build the same container. ServerStandIn is a
	/// singleton, so every view model resolved from one container shares one data set. Each page
	/// and popup view model is transient, so every resolve gives a new instance.
	/// </summary>
	public static void Register(IServiceCollection services) => services.AddSingleton<ServerStandIn>()
		.AddTransient<IConfirmCancelPopupViewModel, ConfirmCancelPopupViewModel>()
		.AddTransient<IErrorMessageViewModel, ErrorMessageViewModel>()
		.AddTransient<IUserManagementViewModel, UserManagementViewModel>()
		.AddTransient<IProjectPageViewModel, ProjectPageViewModel>()
		.AddTransient<IRolePageViewModel, RolePageViewModel>();
}
