/*
 * Holds one user record as a mutable set of properties, each reading and writing its own private
 * field with no checks, conversion or change notification.
 */
using System;
using System.Windows.Forms;

namespace Funktionen
{
    /// <summary>
    /// A fresh instance returns an empty string from every string property rather than null,
    /// because each string field has an initializer; the setters still accept null, so readers
    /// cannot rely on non-null values after assignment.
    /// </summary>
    public class Benutzer
    {
        /// <summary>
        /// Until assigned, this and BenutzerGruppe read as 0, the default for an int field.
        /// </summary>
        public Int32 BenutzerID
        {
            get { return this._id; }
            set { this._id = value; }
        }
        int _id;

        public Int32 BenutzerGruppe
        {
            get { return this._gruppe; }
            set { this._gruppe = value; }
        }
        int _gruppe;

        public String BenutzerAnrede
        {
            get { return this._anrede; }
            set { this._anrede = value; }
        }
        string _anrede = string.Empty;

        public String BenutzerTitel
        {
            get { return this._titel; }
            set { this._titel = value; }
        }
        string _titel=string.Empty;

        public String BenutzerVorname
        {
            get { return this._vorname; }
            set { this._vorname = value; }
        }
        string _vorname=string.Empty;

        public String BenutzerName
        {
            get { return this._name; }
            set { this._name = value; }
        }
        string _name=string.Empty;

        public String BenutzerLoginname
        {
            get { return this._loginname; }
            set { this._loginname = value; }
        }
        string _loginname = string.Empty;

        public String BenutzerPasswort
        {
            get { return this._passwort; }
            set { this._passwort = value; }
        }
        string _passwort=string.Empty;

        public String BenutzerTelefon
        {
            get { return this._telefon; }
            set { this._telefon = value; }
        }
        string _telefon=string.Empty;

        public String BenutzerFirma
        {
            get { return this._firma; }
            set { this._firma = value; }
        }
        string _firma=string.Empty;

        public String BenutzerMail
        {
            get { return this._mail; }
            set { this._mail = value; }
        }
        string _mail=string.Empty;

        public String BenutzerBemerkungen
        {
            get { return this._bemerkungen; }
            set { this._bemerkungen = value; }
        }
        string _bemerkungen=string.Empty;

        /// <summary>
        /// Both DateTime fields default to DateTime.MinValue, so an unset login or logout time
        /// cannot be told apart from one explicitly set to that value.
        /// </summary>
        public DateTime BenutzerLastLogin
        {
            get { return this._lastlogin; }
            set { this._lastlogin = value; }
        }
        DateTime _lastlogin;

        public DateTime BenutzerLastLogout
        {
            get { return this._lastlogout; }
            set { this._lastlogout = value; }
        }
        DateTime _lastlogout;

        /// <summary>
        /// Both Boolean properties start false until a caller sets them.
        /// </summary>
        public Boolean BenutzerAktiv
        {
            get { return this._aktiv; }
            set { this._aktiv = value; }
        }
        bool _aktiv;

        public Boolean BenutzerLogin
        {
            get { return this._login; }
            set { this._login = value; }
        }
        bool _login;

        /// <summary>
        /// Does nothing itself; every starting value comes from the field initializers or the
        /// language defaults.
        /// </summary>
        public Benutzer()
        {

        }
    }
}
