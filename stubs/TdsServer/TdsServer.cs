// Steht für Microsoft SQL Server ein: spricht den Teil von TDS 7.4, den SqlClient für InitDataSet braucht, und führt die Anweisungen auf einer SQLite-Datei aus.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace TdsServer
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Aufruf: mono TdsServer.exe <Port> <SQLite-Datei>");
                Environment.Exit(2);
            }
            // Accepts only local connections, unlike SQL Server, and gives each client a
            // background thread and its own SQLite connection.
            TcpListener listener = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[0]));
            listener.Start();
            Console.WriteLine("TdsServer hört auf 127.0.0.1," + args[0] + " für " + args[1]);
            while (true)
            {
                Sitzung sitzung = new Sitzung(listener.AcceptTcpClient(), args[1]);
                new Thread(sitzung.Laufen) { IsBackground = true }.Start();
            }
        }
    }

    class Sitzung
    {
        const int PaketGröße = 4096;
        static readonly byte[] Kollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        const string Arten = "ibmdf";
        static readonly byte[] NTypen = { 0x26, 0x68, 0x6E, 0x6F, 0x6D };
        static readonly byte[] Längen = { 4, 1, 8, 8, 8 };
        static readonly byte[] FTypen = { 0x38, 0x32, 0x3C, 0x3D, 0x3E };

        TcpClient client;
        NetworkStream netz;
        string datei;
        SqliteConnection db;
        MemoryStream puffer = new MemoryStream();
        BinaryWriter aus;

        public Sitzung(TcpClient client, string datei)
        {
            this.client = client;
            this.netz = client.GetStream();
            this.datei = datei;
            this.aus = new BinaryWriter(puffer);
        }

        public void Laufen()
        {
            try
            {
                byte typ;
                byte[] nachricht;
                while ((nachricht = Empfangen(out typ)) != null)
                {
                    try
                    {
                        switch (typ)
                        {
                            case 0x12: PreLogin(); break;
                            case 0x10: Login(nachricht); break;
                            case 0x01: Stapel(nachricht); break;
                            case 0x03: Rpc(nachricht); break;
                            case 0x06: Done(0xFD, 0x20, 0, 0); break;
                        }
                    }
                    catch (Exception ex)
                    {
                        puffer.SetLength(0);
                        Fehler(ex.Message);
                        Done(0xFD, 0x02, 0, 0);
                    }
                    Senden();
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                client.Close();
                if (db != null)
                    db.Close();
            }
        }

        byte[] Empfangen(out byte typ)
        {
            MemoryStream nachricht = new MemoryStream();
            byte[] kopf = new byte[8];
            typ = 0;
            do
            {
                if (!Lesen(kopf))
                    return null;
                typ = kopf[0];
                byte[] daten = new byte[(kopf[2] << 8 | kopf[3]) - 8];
                if (!Lesen(daten))
                    return null;
                nachricht.Write(daten, 0, daten.Length);
            } while ((kopf[1] & 0x01) == 0);
            return nachricht.ToArray();
        }

        bool Lesen(byte[] ziel)
        {
            int n = 0;
            while (n < ziel.Length)
            {
                int r = netz.Read(ziel, n, ziel.Length - n);
                if (r == 0)
                    return false;
                n += r;
            }
            return true;
        }

        void Senden()
        {
            byte[] daten = puffer.ToArray();
            puffer.SetLength(0);
            int pos = 0;
            byte nummer = 1;
            do
            {
                int n = Math.Min(PaketGröße - 8, daten.Length - pos);
                byte[] paket = new byte[n + 8];
                paket[0] = 0x04;
                paket[1] = (byte)(pos + n == daten.Length ? 0x01 : 0x00);
                paket[2] = (byte)((n + 8) >> 8);
                paket[3] = (byte)(n + 8);
                paket[6] = nummer++;
                Array.Copy(daten, pos, paket, 8, n);
                netz.Write(paket, 0, paket.Length);
                pos += n;
            } while (pos < daten.Length);
        }

        void PreLogin()
        {
            aus.Write(new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF, 11, 0, 0x18, 0x38, 0, 0, 0x02 });
        }

        void Login(byte[] m)
        {
            // Only the database name is read from the login. User name and password are never
            // checked, unlike SQL Server, and the same SQLite file opens whatever name is given.
            string datenbank = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            if (datenbank == "")
                datenbank = "master";
            db = new SqliteConnection("Data Source=" + datei);
            db.Open();
            Token(0xE3, w => { w.Write((byte)1); BText(w, datenbank); BText(w, "master"); });
            Token(0xE3, w => { w.Write((byte)7); w.Write((byte)Kollation.Length); w.Write(Kollation); w.Write((byte)0); });
            Token(0xAD, w => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); BText(w, "TdsServer"); w.Write(new byte[] { 11, 0, 0, 0 }); });
            Token(0xE3, w => { w.Write((byte)4); BText(w, PaketGröße.ToString()); BText(w, PaketGröße.ToString()); });
            Done(0xFD, 0, 0, 0);
        }

        void Stapel(byte[] m)
        {
            int start = BitConverter.ToInt32(m, 0);
            Ausführen(Encoding.Unicode.GetString(m, start, m.Length - start), new List<SqliteParameter>(), false);
        }

        void Rpc(byte[] m)
        {
            int p = BitConverter.ToInt32(m, 0);
            int nameLänge = BitConverter.ToUInt16(m, p);
            // The procedure name or ID is skipped, so every RPC runs like sp_executesql: the first
            // value is the SQL text, the second is ignored, and the rest are bound by name as
            // SQLite parameters.
            p += nameLänge == 0xFFFF ? 4 : 2 + nameLänge * 2;
            p += 2;
            List<object> werte = new List<object>();
            List<SqliteParameter> parameter = new List<SqliteParameter>();
            while (p < m.Length)
            {
                string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
                p += 1 + m[p] * 2 + 1;
                object wert = Parameterwert(m, ref p);
                if (werte.Count >= 2)
                    parameter.Add(new SqliteParameter(name, wert));
                werte.Add(wert);
            }
            Ausführen((string)werte[0], parameter, true);
        }

        static object Parameterwert(byte[] m, ref int p)
        {
            byte typ = m[p++];
            if (typ == 0xE7 || typ == 0xEF)
            {
                p += 7;
                int länge = BitConverter.ToUInt16(m, p);
                p += 2;
                if (länge == 0xFFFF)
                    return DBNull.Value;
                p += länge;
                return Encoding.Unicode.GetString(m, p - länge, länge);
            }
            p++;
            int n = m[p++];
            int q = p;
            p += n;
            if (n == 0)
                return DBNull.Value;
            switch (typ)
            {
                case 0x26:
                    return n == 8 ? BitConverter.ToInt64(m, q) : n == 4 ? BitConverter.ToInt32(m, q) : n == 2 ? BitConverter.ToInt16(m, q) : m[q];
                case 0x68:
                    return m[q] != 0;
                case 0x6D:
                    return n == 8 ? BitConverter.ToDouble(m, q) : BitConverter.ToSingle(m, q);
                case 0x6E:
                    return (double)(((long)BitConverter.ToInt32(m, q) << 32 | BitConverter.ToUInt32(m, q + 4)) / 10000m);
                case 0x6F:
                    return new SqlDateTime(BitConverter.ToInt32(m, q), BitConverter.ToInt32(m, q + 4)).Value;
            }
            // Only these parameter types are read, and any other type ends the call with this
            // exception, while SQL Server accepts many more.
            throw new NotSupportedException("TDS-Typ 0x" + typ.ToString("X2") + " wird nicht unterstützt.");
        }

        void Ausführen(string sql, List<SqliteParameter> parameter, bool rpc)
        {
            bool nurFormat = Regex.IsMatch(sql, @"\bSET\s+FMTONLY\s+ON\b", RegexOptions.IgnoreCase);
            // SET option statements are removed, not applied. FMTONLY ON only stops rows from
            // being sent, and the statement still runs, so an INSERT still takes effect, unlike on
            // SQL Server.
            sql = Regex.Replace(sql, @"\bSET\s+\w+\s+(ON|OFF)\b\s*;?", "", RegexOptions.IgnoreCase).Trim();
            // This is a plain text swap, so @@IDENTITY becomes SQLite's last inserted rowid on
            // this session's connection.
            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            long anzahl = 0;
            bool ergebnis = false;
            if (sql != "")
            {
                using (SqliteCommand cmd = new SqliteCommand(sql, db))
                {
                    foreach (SqliteParameter par in parameter)
                        cmd.Parameters.Add(par);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        ergebnis = reader.FieldCount > 0;
                        if (ergebnis)
                            anzahl = Ergebnismenge(reader, nurFormat);
                        else
                            anzahl = reader.RecordsAffected;
                    }
                }
            }
            int befehl = ergebnis ? 0xC1 : 0xC5;
            if (rpc)
            {
                Done(0xFF, 0x10, befehl, anzahl);
                aus.Write((byte)0x79);
                aus.Write(0);
                Done(0xFE, 0, 0, 0);
            }
            else
                Done(0xFD, sql == "" ? 0 : 0x10, befehl, anzahl);
        }

        long Ergebnismenge(SqliteDataReader reader, bool nurFormat)
        {
            DataTable schema = reader.GetSchemaTable();
            int n = reader.FieldCount;
            char[] arten = new char[n];
            bool[] nullbar = new bool[n];
            List<string> tabellen = new List<string>();
            aus.Write((byte)0x81);
            aus.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                DataRow s = schema.Rows[i];
                string tabelle = Convert.ToString(s["BaseTableName"]);
                if (tabelle != "" && !tabellen.Contains(tabelle))
                    tabellen.Add(tabelle);
                bool identität = Equals(s["IsAutoIncrement"], true);
                int flags = (Equals(s["AllowDBNull"], false) ? 0 : 0x01) | (identität ? 0x10 : 0) | (tabelle != "" && !identität ? 0x08 : 0);
                // Column types are folded into five kinds. Every other type, binary data included,
                // is sent as text from Convert.ToString.
                arten[i] = Art((Type)s["DataType"]);
                nullbar[i] = (flags & 0x01) != 0;
                int k = Arten.IndexOf(arten[i]);
                aus.Write(0);
                aus.Write((ushort)flags);
                if (k < 0)
                {
                    aus.Write((byte)0xE7);
                    aus.Write((ushort)8000);
                    aus.Write(Kollation);
                }
                else if (nullbar[i])
                {
                    aus.Write(NTypen[k]);
                    aus.Write(Längen[k]);
                }
                else
                    aus.Write(FTypen[k]);
                BText(aus, reader.GetName(i));
            }
            if (tabellen.Count > 0)
            {
                Token(0xA4, w => { foreach (string t in tabellen) { w.Write((byte)1); w.Write((ushort)t.Length); w.Write(Encoding.Unicode.GetBytes(t)); } });
                Token(0xA5, w =>
                {
                    for (int i = 0; i < n; i++)
                    {
                        DataRow s = schema.Rows[i];
                        string spalte = Convert.ToString(s["BaseColumnName"]);
                        int tabelle = tabellen.IndexOf(Convert.ToString(s["BaseTableName"])) + 1;
                        bool andererName = tabelle > 0 && spalte != reader.GetName(i);
                        w.Write((byte)(i + 1));
                        w.Write((byte)tabelle);
                        w.Write((byte)((tabelle == 0 ? 0x04 : 0) | (Equals(s["IsKey"], true) ? 0x08 : 0) | (andererName ? 0x20 : 0)));
                        if (andererName)
                            BText(w, spalte);
                    }
                });
            }
            long anzahl = 0;
            while (!nurFormat && reader.Read())
            {
                aus.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                    Wert(arten[i], nullbar[i], reader.GetValue(i));
                anzahl++;
            }
            return anzahl;
        }

        static char Art(Type typ)
        {
            if (typ == typeof(long) || typ == typeof(int) || typ == typeof(short) || typ == typeof(byte))
                return 'i';
            if (typ == typeof(bool))
                return 'b';
            if (typ == typeof(decimal))
                return 'm';
            if (typ == typeof(DateTime))
                return 'd';
            if (typ == typeof(double) || typ == typeof(float))
                return 'f';
            return 's';
        }

        void Wert(char art, bool nullbar, object wert)
        {
            if (wert is DBNull)
            {
                if (art == 's')
                    aus.Write((ushort)0xFFFF);
                else
                    aus.Write((byte)0);
                return;
            }
            if (art == 's')
            {
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(wert, CultureInfo.InvariantCulture));
                aus.Write((ushort)text.Length);
                aus.Write(text);
                return;
            }
            if (nullbar)
                aus.Write(Längen[Arten.IndexOf(art)]);
            switch (art)
            {
                case 'i':
                    aus.Write(Convert.ToInt32(wert));
                    break;
                case 'b':
                    aus.Write((byte)(Convert.ToBoolean(wert) ? 1 : 0));
                    break;
                case 'm':
                    long geld = (long)Math.Round(Convert.ToDecimal(wert) * 10000m);
                    aus.Write((int)(geld >> 32));
                    aus.Write((int)geld);
                    break;
                case 'd':
                    SqlDateTime zeit = new SqlDateTime(Convert.ToDateTime(wert));
                    aus.Write(zeit.DayTicks);
                    aus.Write(zeit.TimeTicks);
                    break;
                default:
                    aus.Write(Convert.ToDouble(wert));
                    break;
            }
        }

        void Fehler(string text)
        {
            Token(0xAA, w =>
            {
                w.Write(50000);
                w.Write((byte)1);
                w.Write((byte)16);
                w.Write((ushort)text.Length);
                w.Write(Encoding.Unicode.GetBytes(text));
                BText(w, "TdsServer");
                BText(w, "");
                w.Write(1);
            });
        }

        void Done(byte token, int status, int befehl, long anzahl)
        {
            aus.Write(token);
            aus.Write((ushort)status);
            aus.Write((ushort)befehl);
            aus.Write(anzahl);
        }

        void Token(byte typ, Action<BinaryWriter> inhalt)
        {
            MemoryStream ms = new MemoryStream();
            inhalt(new BinaryWriter(ms));
            aus.Write(typ);
            aus.Write((ushort)ms.Length);
            aus.Write(ms.ToArray());
        }

        static void BText(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
