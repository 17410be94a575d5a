// Stand-in for the client's server, a separate program: keeps its data in memory
namespace UI_DSM.Server;

public class ServerStandIn
{
	public List<UserEntity> Users { get; } = [new() { UserName = "admin", IsAdmin = true }, new() { UserName = "guest" }];
	public List<Role> Roles { get; } = [new() { Id = new("00000000-0000-0000-0000-00000000000a"), RoleName = "Reviewer" }];
	public List<Project> Projects { get; } = [new() { Id = new("00000000-0000-0000-0000-000000000001"), ProjectName = "Demo" }];
}
