/*
 * Turns a word into a digit code by German rules. Each letter becomes zero, one or two digits,
 * chosen from the letter and, for C, D, T, P and X, from its neighbours. Letters outside the
 * table, H included, add nothing. A digit equal to the last digit written is dropped at once, and
 * afterwards every 0 except a leading one is removed.
 */
using System;
using System.Text;

namespace Funktionen
{
    public class SoundEx
    {
        /// <summary>
        /// Liefert den phonetischen Code eines Wortes nach der Kölner Phonetik
        /// </summary>
        public static String SoundexGerman(String Wort)
        {
            String s = (Wort ?? String.Empty).ToUpperInvariant();
            StringBuilder code = new StringBuilder();
            for (Int32 i = 0; i < s.Length; i++)
            {
                char vor = i > 0 ? s[i - 1] : ' ';
                char nach = i < s.Length - 1 ? s[i + 1] : ' ';
                String ziffern;
                switch (s[i])
                {
                    case 'A': case 'E': case 'I': case 'J': case 'O': case 'U': case 'Y': case 'Ä': case 'Ö': case 'Ü':
                        ziffern = "0"; break;
                    case 'B':
                        ziffern = "1"; break;
                    case 'P':
                        ziffern = nach == 'H' ? "3" : "1"; break;
                    case 'D': case 'T':
                        ziffern = "CSZ".IndexOf(nach) >= 0 ? "8" : "2"; break;
                    case 'F': case 'V': case 'W':
                        ziffern = "3"; break;
                    case 'G': case 'K': case 'Q':
                        ziffern = "4"; break;
                    case 'C':
                        if (i == 0)
                            ziffern = "AHKLOQRUX".IndexOf(nach) >= 0 ? "4" : "8";
                        else
                            ziffern = "AHKOQUX".IndexOf(nach) >= 0 && "SZ".IndexOf(vor) < 0 ? "4" : "8";
                        break;
                    case 'X':
                        ziffern = "CKQ".IndexOf(vor) >= 0 ? "8" : "48"; break;
                    case 'L':
                        ziffern = "5"; break;
                    case 'M': case 'N':
                        ziffern = "6"; break;
                    case 'R':
                        ziffern = "7"; break;
                    case 'S': case 'Z': case 'ß':
                        ziffern = "8"; break;
                    default:
                        ziffern = String.Empty; break;
                }
                // Each digit is compared with the last one appended, so H, spaces and other
                // characters without digits do not separate repeats, but a 0 does: "Lale" gives
                // 5050 and ends as 555.
                foreach (char z in ziffern)
                    if (code.Length == 0 || code[code.Length - 1] != z)
                        code.Append(z);
            }
            if (code.Length == 0)
                return String.Empty;
            // Example "Müller": 6, 0, 5, (5 dropped), 0, 7 gives 60507, then 6 + 57 = 657. "Anna"
            // gives 060 and keeps its leading 0 as 06. Null, empty or digit-free input returns an
            // empty string.
            return code[0] + code.ToString(1, code.Length - 1).Replace("0", "");
        }
    }
}
