/*
 * Holds one user row, and ToString joins first name and user name with a dash.
 */
namespace Zeiterfassung
{
	public class ListboxBenutzer
	{
		public int ID;
		public string _vorname;
		public string _nachname;
		public string _benutzername;
		public string _passwort;

		public override string ToString()
		{
			return _vorname + " - " + _benutzername;
		}
	}
}
