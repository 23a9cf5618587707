namespace RalbeDor;

/// <summary>
/// A firm's access data for an outside service (heating database, e-invoice portal, collection service),
/// read from its company record. Kehrgebiet is the firm's business number; Firma and Adresse its
/// name and address.
/// </summary>
public class Zugangsdaten(int land, string user, string password, string kehrgebiet, string titelname, string anschrift)
{
	public int Land { get; } = land;
	public string User { get; } = user;
	public string Password { get; } = password;
	public string Kehrgebiet { get; } = kehrgebiet;
	public string Firma { get; } = titelname;
	public string Adresse { get; } = anschrift;
}
