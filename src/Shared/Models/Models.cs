/*
 * Holds the data types the client pages show: users, roles and projects, each keyed by a Guid.
 * Required marks the names that form validation rejects when they are empty.
 */
using System.ComponentModel.DataAnnotations;

namespace UI_DSM.Shared.Models;

public class UserEntity
{
	public Guid Id { get; set; }
	[Required]
	public string UserName { get; set; } = "";
	public bool IsAdmin { get; set; }
}

public record Role
{
	public Guid Id { get; set; }
	[Required]
	public string RoleName { get; set; } = "";
}

public class Project
{
	public Guid Id { get; set; }
	public string ProjectName { get; set; } = "";
}
