using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

// Kod programu trzyma stan w polach statycznych (np. ClassPobranieXML.symbol_nazwa): testy nie mogą biec równolegle.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SelreDor.Tests
{
    /// <summary>
    /// Uruchamia zbudowany SelreDor.exe pod Mono bez okna (z plikiem w parametrze), w osobnym folderze,
    /// którego SelreDor.exe.config wskazuje ten folder jako PATH.
    /// </summary>
    internal static class Uruchomienie
    {
        internal static string Folder(string numeryNIPKwartalne = "", string zaokraglac = "true")
        {
            // A new folder per call keeps runs from seeing each other's output files.
            string folder = Path.Combine(Path.GetTempPath(), "SelreDor.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string baza = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string plik in Directory.GetFiles(baza, "*.dll").Concat(new[] { Path.Combine(baza, "SelreDor.exe") }))
                File.Copy(plik, Path.Combine(folder, Path.GetFileName(plik)));
            new XDocument(new XElement("configuration", new XElement("appSettings",
                Ustawienie("zaokraglacDeklaracje", zaokraglac),
                Ustawienie("numeryNIPKwartalneJPK", numeryNIPKwartalne),
                Ustawienie("PATH", folder)))).Save(Path.Combine(folder, "SelreDor.exe.config"));
            return folder;
        }

        static XElement Ustawienie(string klucz, string wartosc)
        {
            return new XElement("add", new XAttribute("key", klucz), new XAttribute("value", wartosc));
        }

        // Element tabeli DSDaneJPK z kolumnami "nazwa=wartość" rozdzielonymi '|'.
        internal static string Wiersz(string tabela, string kolumny)
        {
            // Example: Wiersz("T", "a=1|b=2") gives "<T><a>1</a><b>2</b></T>"; values are inserted
            // as-is and must not contain '|' or '='.
            return "<" + tabela + ">" + string.Concat(kolumny.Split('|').Select(k => k.Split('='))
                .Select(k => "<" + k[0] + ">" + k[1] + "</" + k[0] + ">")) + "</" + tabela + ">";
        }

        /// <summary>
        /// Wykonuje akcję w tym procesie; okna modalne (komunikaty, okno wyboru pliku), które w tym czasie się otworzą,
        /// zamyka przyciskiem Anuluj. Zwraca teksty komunikatów MessageBox (pole Mono MessageBoxForm.msgbox_text).
        /// </summary>
        internal static List<string> Komunikaty(Action akcja)
        {
            var teksty = new List<string>();
            var komunikat = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            using (var zegar = new Timer { Interval = 200 })
            {
                zegar.Tick += (s, e) =>
                {
                    // The list is copied first because setting DialogResult closes the form and
                    // changes OpenForms during the loop.
                    foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (okno.GetType() == komunikat)
                            teksty.Add((string)komunikat.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno));
                        okno.DialogResult = DialogResult.Cancel;
                    }
                };
                zegar.Start();
                // The action runs on this thread, so the timer only ticks while the action pumps
                // messages, as a modal dialog's loop does.
                akcja();
            }
            return teksty;
        }

        /// <summary>Zapisuje plik wejściowy w folderze, uruchamia program i zwraca zapisane pliki XML (nazwa → dokument).</summary>
        internal static Dictionary<string, XDocument> Konwertuj(string folder, string nazwaPliku, string zawartosc)
        {
            string wejscie = Path.Combine(folder, nazwaPliku);
            File.WriteAllText(wejscie, zawartosc);
            var psi = new ProcessStartInfo("mono", "SelreDor.exe \"" + wejscie + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // Runs the child under a Polish culture.
            psi.EnvironmentVariables["LANG"] = "pl_PL.UTF-8";
            using (var proces = Process.Start(psi))
            {
                // Both streams are drained asynchronously before waiting, so the child cannot
                // stall on a full pipe buffer; stdout is read only to keep it flowing.
                var stderr = proces.StandardError.ReadToEndAsync();
                proces.StandardOutput.ReadToEndAsync();
                // A message box in the child has no one to close it, so the run is cut off after
                // 120000 ms (2 minutes).
                if (!proces.WaitForExit(120000))
                {
                    proces.Kill();
                    throw new TimeoutException("SelreDor.exe nie zakończył się (okno komunikatu?)");
                }
                if (proces.ExitCode != 0)
                    throw new Exception("SelreDor.exe zakończył się kodem " + proces.ExitCode + ": " + stderr.Result);
            }
            // The input file is excluded because it may itself match *.XML.
            return Directory.GetFiles(folder, "*.XML").Where(p => p != wejscie)
                .ToDictionary(p => Path.GetFileName(p), p => XDocument.Load(p));
        }
    }
}
