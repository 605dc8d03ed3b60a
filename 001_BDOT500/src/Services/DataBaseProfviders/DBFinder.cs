/*
 * Reads a semicolon-separated list of databases once into a static dictionary shared by every
 * DBFinder, and looks databases up by county through TERC.
 */
using BDOT500.Teryt;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BDOT500.Services.DataBaseProfviders
{
    public struct DBDescription
    {
        public string KodPowiatu;
        public string OpisBazy;
        public string NazwaBazy;
        public DBDescription(string powiat, string nazwa, string opis)
        {
            NazwaBazy = nazwa;
            KodPowiatu = powiat;
            OpisBazy = opis;
        }
    }
    public class DBFinder
    {
        static Dictionary<string, DBDescription> DataBases = new Dictionary<string, DBDescription> ();
        TERC terc;
        public DBFinder(TERC terc, string DBsPath)
        {
            this.terc = terc;
            // Only the first DBFinder created loads the list; the path passed to later instances
            // is not read.
            if(DataBases.Count==0)
            {
                LoadNameSpaces(DBsPath);
            }
        }
        
        public List<DBDescription> ByPowiat(string powiat)
        {
            // Every county that terc.PowiatyLike returns for the text adds all databases whose
            // KodPowiatu equals that county's Kod.
            return terc.PowiatyLike(powiat).SelectMany(p => DataBases.Where(kvp => kvp.Value.KodPowiatu == p.Kod)
                                    .Select(kvp => kvp.Value)).ToList();
        }
        static void LoadNameSpaces(string path)
        {
            foreach (var line in File.ReadLines(path))
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    var parts = line.Split(';');
                    if (parts.Length == 3)
                    {
                        // Fields are county code;description;name, keyed by name, so a later line
                        // with the same name replaces an earlier one. Blank lines and lines
                        // without exactly three fields are skipped.
                        DataBases[parts[2]] = new DBDescription(parts[0], parts[2], parts[1]);
                    }
                }
            }
        }
    }
}
