/*
 * Small working replacement for RGPGlib, the maker's library, which can't be had: only the members
 * that the add-in calls. Befehl, ZellenFarbe, SchemaQV and Script hold a test script, wrkSerializer
 * writes it to a file as XML, ScriptKontrolle checks the numbering and names of its commands,
 * dbWorker records export times and DateiPfad gives the path of a script's local copy; both keep
 * their files in a folder per location (appTyp) in the user's local application data folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace RGPGlib
{
    public class Befehl
    {
        public int zeile;
        public string befehl;
        public string messwert;
        public List<string> strom;
        public int excelZeile;
        public List<ZellenFarbe> colors = new List<ZellenFarbe>();
        public List<string> infos;
        public string infoSpule;
        public string infoRelaisNr;

        public Befehl()
        {
        }

        public Befehl(int nr, string befehl, string messwert, List<string> strom)
        {
            this.zeile = nr;
            this.befehl = befehl;
            this.messwert = messwert;
            this.strom = strom;
        }
    }

    public class ZellenFarbe
    {
        public int farbe;
        public int spalte;

        public ZellenFarbe()
        {
        }

        public ZellenFarbe(int farbe, int spalte)
        {
            this.farbe = farbe;
            this.spalte = spalte;
        }
    }

    public class SchemaQV
    {
        public string blatt;
        public string qv;
        public string schema;
        public string klemme;
        public string punkt;
        public string relais;

        public SchemaQV()
        {
        }

        public SchemaQV(string blatt, string qv, string schema, string klemme, string punkt, string relais)
        {
            this.blatt = blatt;
            this.qv = qv;
            this.schema = schema;
            this.klemme = klemme;
            this.punkt = punkt;
            this.relais = relais;
        }
    }

    public class Script
    {
        public List<Befehl> befehle;
        public string typ;
        public DateTime exportzeit;
        public List<SchemaQV> querverweise;
        public List<string> headerinfos;

        public Script()
        {
        }

        public Script(List<Befehl> befehle, string typ, DateTime exportzeit, List<SchemaQV> querverweise, List<string> headerinfos)
        {
            this.befehle = befehle;
            this.typ = typ;
            this.exportzeit = exportzeit;
            this.querverweise = querverweise;
            this.headerinfos = headerinfos;
        }
    }

    public static class wrkSerializer
    {
        /// <summary>Writes the script to the file as XML; returns "" on success, else the error's text.</summary>
        public static string Seialisation(Script script, string pfad)
        {
            try
            {
                using (StreamWriter datei = new StreamWriter(pfad))
                {
                    new XmlSerializer(typeof(Script)).Serialize(datei, script);
                }
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
    }

    public class ScriptKontrolle
    {
        public ScriptKontrolle(int appTyp)
        {
        }

        /// <summary>
        /// Command i has position startPosition + i; when skp is false the first command is the head
        /// row, with position 1, and the others count from startPosition. A command is faulty when
        /// its number is not its position or its name is empty. A type that is not a number checks
        /// nothing and ends with 0.
        /// </summary>
        public void kontrolliereScript(string typ, List<Befehl> befehle, int startPosition, Action<int, Befehl, int> fehlerGefunden, Action<int> ende, bool skp)
        {
            if (!int.TryParse(typ, out _))
            {
                ende(0);
                return;
            }
            for (int i = 0; i < befehle.Count; i++)
            {
                int position = skp ? startPosition + i : (i == 0 ? 1 : startPosition + i - 1);
                if (befehle[i].zeile != position || string.IsNullOrEmpty(befehle[i].befehl))
                    fehlerGefunden(position, befehle[i], 0);
            }
            ende(1);
        }
    }

    public class dbWorker
    {
        private static readonly Dictionary<int, dbWorker> instanzen = new Dictionary<int, dbWorker>();
        private readonly string datei;

        private dbWorker(int appTyp)
        {
            datei = Path.Combine(Ordner(appTyp), "exporte.txt");
        }

        /// <summary>The folder of a location, created when missing.</summary>
        internal static string Ordner(int appTyp)
        {
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RGPGlib", appTyp.ToString())).FullName;
        }

        public static dbWorker getInstance(int appTyp)
        {
            if (!instanzen.TryGetValue(appTyp, out dbWorker worker))
                instanzen[appTyp] = worker = new dbWorker(appTyp);
            return worker;
        }

        public void setLetzteExport(string script, DateTime zeit, bool flag)
        {
            Dictionary<string, string> exporte = Lesen();
            exporte[script] = zeit.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            File.WriteAllLines(datei, exporte.Select(e => e.Key + "\t" + e.Value));
        }

        /// <summary>"dd.MM.yyyy HH:mm:ss", or "" when the script was never exported.</summary>
        public string getLetzteExport(string script)
        {
            return Lesen().TryGetValue(script, out string zeit) ? zeit : "";
        }

        private Dictionary<string, string> Lesen()
        {
            if (!File.Exists(datei))
                return new Dictionary<string, string>();
            return File.ReadAllLines(datei).Select(z => z.Split('\t')).ToDictionary(t => t[0], t => t[1]);
        }
    }

    public class DateiPfad
    {
        private string scriptPfad;
        private int appTyp;

        public void setScriptpfad(string pfad, int appTyp)
        {
            this.scriptPfad = pfad;
            this.appTyp = appTyp;
        }

        /// <summary>The same file name in the location's folder; the path may be joined with a backslash.</summary>
        public string getScriptPfadLokal()
        {
            return Path.Combine(dbWorker.Ordner(appTyp), scriptPfad.Substring(scriptPfad.LastIndexOfAny(new[] { '/', '\\' }) + 1));
        }
    }
}
