CREATE TABLE tblBenutzer (idBenutzer INTEGER PRIMARY KEY AUTOINCREMENT, Vorname TEXT, Nachname TEXT, Benutzername TEXT, Passwort TEXT, LastChange INT);
CREATE TABLE tblProjekte (idProjekt INTEGER PRIMARY KEY AUTOINCREMENT, Projekt TEXT, idBenutzer TEXT, Preise TEXT, Bemerkung TEXT, Budget CURRENCY, Währung TEXT, LastChange INT, privat BIT, idKunden INT);
CREATE TABLE tblUserdaten (idUserdaten INTEGER PRIMARY KEY AUTOINCREMENT, idBenutzer INT, idProjekt INT, eigenesBudget CURRENCY, LastChange INT);
CREATE TABLE tblDaten (idDaten INTEGER PRIMARY KEY AUTOINCREMENT, idBenutzer INT, idProjekt INT, start DATETIME, ende DATETIME, zeit INT, preis CURRENCY, Datum DATETIME, Status TEXT, Einheit CURRENCY, Budget CURRENCY, eigBudget CURRENCY, LastChange INT);
CREATE TABLE tblKunden (idKunden INTEGER PRIMARY KEY AUTOINCREMENT, Firma TEXT, Ansprechpartner TEXT, Adresse TEXT, PLZ TEXT, Ort TEXT, Telefon TEXT, Fax TEXT, Mobil TEXT, Mail TEXT, LastChange INT);
CREATE TABLE tblChange (IdChange INTEGER PRIMARY KEY AUTOINCREMENT, Tabelle TEXT, Zeitstempel INT, IPAdresse TEXT, Name TEXT, Löschen INT);
