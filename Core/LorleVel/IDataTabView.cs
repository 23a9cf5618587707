using LorleVel;
using static LorleVel.UnitTypeDefs;
namespace LorleVel;


public interface IDataTabView : IDataModul
{
	/// <summary>
	/// The int type selects the same section as in SaveFormular.
	/// </summary>
	bool CheckMandatoryFields(int type);

	/// <summary>
	/// Speichert die Datenrekords in den entsprechenden Datenmodulen
	/// </summary>
	/// <param name="type">Typ 0=Allgemein, 1=Kessel 2= Brenner 3=PDF-Parameter</param>
	/// <returns>true wenn Aktion abgeschlossen wurde, false wenn abgebrochen</returns>
	bool SaveFormular(int type);
}
