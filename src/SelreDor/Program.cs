/*
 * Wraps one row of text fields in typed accessors and starts the application. With no command-line
 * arguments it shows the main form; with any argument it builds the form, never shows it, and
 * calls CzytajZapiszBezOkna. WierszPozycji shifts the fields one slot to the right, so every
 * accessor takes a 1-based column number.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SelreDor
{
    public class WierszPozycji
    {
        private string[] linia;

        public string[] Linia
        {
            get
            {
                return linia;
            }
        }

        public WierszPozycji(string[] plinia)
        {
            // Slot 0 holds a fixed placeholder, so plinia[0] is read as column 1 and the array is
            // one longer than the input.
            linia = new string[plinia.Length + 1];
            linia[0] = "??Mozna by to wykorzystac";
            for (int i = 0; i < plinia.Length; i++)
            {
                linia[i + 1] = plinia[i];
            }
        }

        public decimal ColN(int i, int ilePoPrzecinku = 0)
        {
            decimal result = 0m;
            string str = linia[i];
            decimal.TryParse(str, out result);
            // A value without a comma is taken as hundredths: "1250" parses to 1250 and is
            // returned as 12.50. A failed parse leaves 0.
            if (!str.Contains(","))
                result /= 100;
            // Math.Round uses banker's rounding here, so 2.345 rounded to two places gives 2.34.
            if (ilePoPrzecinku > 0)
                result = System.Math.Round(result, ilePoPrzecinku);
            return result;
        }

        public int ColI(int i)
        {
            int result = 0;
            int.TryParse(linia[i], out result);
            return result;
        }

        public string ColS(int i, bool zwrocpustystring = false)
        {
            // An index past the end of the row returns an empty string instead of throwing. An
            // empty or null field returns null unless zwrocpustystring is set.
            if (linia.Length <= i)
                return string.Empty;
            else if (!string.IsNullOrEmpty(linia[i]))
                return linia[i];
            else {
                if (zwrocpustystring)
                    return string.Empty;
                else
                    return null;
            }
        }

        public DateTime ColD(int i)
        {
            DateTime result = DateTime.MinValue;
            try
            {
                string format;
                // Expects day/month/year separated by slashes and rebuilds it as year-month-day
                // for DateTime.Parse. Any failure, such as fewer than three parts, returns
                // DateTime.MinValue.
                string[] dataparts = linia[i].Split('/');
                format = string.Format("{0}-{1}-{2}", dataparts[2], dataparts[1], dataparts[0]);
                result = DateTime.Parse(format);
            }
            catch (Exception)
            {
            }
            return result;
        }

        public int LiczbaKolumn
        {
            // Counts the placeholder slot too, so it is one more than the number of fields.
            get => linia.Length;
        }
    }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] parametry)
        {
            if (parametry.Length == 0)
                Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var glowna = new FGlowna(parametry);
            if (parametry.Length != 0)
            {
                glowna.CzytajZapiszBezOkna();
            }
            else
            {
                Application.Run(glowna);
            }
        }
    }
}
