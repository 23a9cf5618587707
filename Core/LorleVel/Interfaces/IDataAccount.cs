/*
 * Lists the supported database systems and the connection details that an account supplies for one
 * of them.
 */
namespace LorleVel.Interfaces;

public enum DbSystem
{
	Firebird,
	PostgreSql,
	SQLite
}
public interface IDbAccount
{
	DbSystem DatabaseSystem { get; }
	string Server { get; }

	string DbConnection { get; }

	string Username { get; }

	string Password { get; }
	
	string Role { get; }
	string Port { get; }
}
