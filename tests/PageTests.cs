/*
 * Renders the administration pages with bUnit over the app's own service registrations and checks
 * the user list, details, deletion, role editing and project lookup through the markup. xUnit
 * creates a new PageTests for each test, so each test gets a new container and ServerStandIn, and
 * deletions and renames do not carry over.
 */
using Bunit;
using UI_DSM.Client.Pages.Administration;
using UI_DSM.Client.Pages.Administration.ProjectPages;
using UI_DSM.Client.Pages.Administration.RolePages;
using UI_DSM.Server;
using Xunit;

namespace UI_DSM.Client.Tests;

public class PageTests : BunitContext
{
	/// <summary>
	/// Demo is the seeded project's id and Reviewer the seeded role's id. Each is also passed as an
	/// id of the other kind to reach the not-found text.
	/// </summary>
	private const string Demo = "00000000-0000-0000-0000-000000000001", Reviewer = "00000000-0000-0000-0000-00000000000a";

	public PageTests() => Program.Register(Services);

	/// <summary>
	/// Clicks the first button whose trimmed text matches exactly. For View details that is the
	/// admin row; for Delete it is the guest row, because the admin row has no Delete button.
	/// </summary>
	private static void Click(IRenderedComponent<UserManagement> page, string text) => page.FindAll("button").First(x => x.TextContent.Trim() == text).Click();

	[Fact]
	public void ListsUsersWithoutDeleteForAdministrator()
	{
		var rows = Render<UserManagement>().FindAll("tbody tr");
		Assert.Equal(["admin", "guest"], rows.Select(x => x.Children[0].TextContent));
		Assert.DoesNotContain("Delete", rows[0].TextContent);
		Assert.Contains("Delete", rows[1].TextContent);
	}

	[Fact]
	public void ShowsAndClosesUserDetails()
	{
		var page = Render<UserManagement>();
		Click(page, "View details");
		Assert.Contains("UserName: admin", page.Markup);
		Assert.Contains("Administrator: True", page.Markup);
		Click(page, "x");
		Assert.Empty(page.FindAll(".popup"));
	}

	[Fact]
	public void DeletesUserOnlyOnConfirm()
	{
		var page = Render<UserManagement>();
		Click(page, "Delete");
		Assert.Contains("guest", page.Find(".popup").TextContent);
		Click(page, "Cancel");
		Assert.Empty(page.FindAll(".popup"));
		Click(page, "Delete");
		Click(page, "Confirm");
		// After Confirm, both the table row and the ServerStandIn entry are gone, leaving one of
		// the two seeded users.
		Assert.Single(page.FindAll("tbody tr"));
		Assert.Single(Services.GetService<ServerStandIn>()!.Users);
	}

	[Fact]
	public void RoleFieldIsDisabledUntilModificationIsEnabled()
	{
		var page = Render<RolePage>(x => x.Add(p => p.RoleId, Reviewer));
		page.Find("input[value=Reviewer]:disabled");
		Assert.Equal(2, page.FindAll(":disabled").Count);
		page.Find("input").Change(true);
		Assert.Empty(page.FindAll(":disabled"));
		Assert.Contains("Role not found...", Render<RolePage>(x => x.Add(p => p.RoleId, Demo)).Markup);
	}

	[Fact]
	public void UpdatesRoleOnlyWithValidName()
	{
		var role = Services.GetService<ServerStandIn>()!.Roles[0];
		var page = Render<RolePage>(x => x.Add(p => p.RoleId, Reviewer));
		page.Find("input").Change(true);
		// An empty name fails the Required rule, so submitting leaves the stored role unchanged.
		page.Find("input:not([type])").Change("");
		page.Find("form").Submit();
		Assert.Contains("is required", page.Markup);
		Assert.Equal("Reviewer", role.RoleName);
		page.Find("input:not([type])").Change("Author");
		page.Find("form").Submit();
		Assert.Equal("Author", role.RoleName);
		// A valid submit writes the name through and turns modification off again, which brings
		// back the two disabled elements.
		Assert.Equal(2, page.FindAll(":disabled").Count);
	}

	[Fact]
	public void ShowsProjectOrNotFound()
	{
		Assert.Contains("Demo", Render<ProjectPage>(x => x.Add(p => p.ProjectId, Demo)).Markup);
		Assert.Contains("Project not found...", Render<ProjectPage>(x => x.Add(p => p.ProjectId, Reviewer)).Markup);
	}

	[Fact]
	public void OpensAddPopups()
	{
		var page = Render<UserManagement>();
		Click(page, "Add user");
		Assert.Contains("User Registration", page.Find(".popup").TextContent);
		var project = Render<ProjectPage>(x => x.Add(p => p.ProjectId, Demo));
		project.Find("button").Click();
		Assert.Contains("Create Participant", project.Find(".popup").TextContent);
	}
}
