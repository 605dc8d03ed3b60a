/*
 * Reads a semicolon-separated UTF-8 register into a TERC tree in two passes. The first pass keeps
 * rows that have exactly seven columns and a date in yyyy-MM-dd form, and sorts them into
 * województwa, powiaty and gminy by which codes are empty. The second pass attaches gminy to
 * powiaty and powiaty to województwa by matching code parts. Rows whose parent row is absent are
 * left out of the tree.
 */
namespace BDOT500.Teryt
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class TerytFactory
    {
        public static TERC LoadData(string filePath)
        {
            // There is no existence check, so a missing file throws from ReadAllLines.
            var lines = File.ReadAllLines(filePath, Encoding.UTF8);
            var parsedData = new List<CsvEntry>();

            foreach (var line in lines)
            {
                if (!string.IsNullOrWhiteSpace(line))
                {
                    var columns = line.Split(';');
                    // Splitting is plain, with no quoting or trimming, so a name containing a
                    // semicolon changes the column count and drops the row, and " 02" later fails
                    // to match "02".
                    if (columns.Length == 7)
                    {
                            var entry = new CsvEntry
                            {
                                KodWojewodztwa = columns[0],
                                KodPowiatu = columns[1],
                                KodGminy = columns[2],
                                InforacjaDodatkowa = columns[3],
                                Nazwa = columns[4],
                                Rodzaj = columns[5],
                            };

                        // A header line with seven columns is dropped here because its last column
                        // is not a date; any row with a date that cannot be parsed is dropped
                        // without notice.
                        if (DateTime.TryParseExact(columns[6], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedDate))
                        {
                            entry.Data = parsedDate;
                            parsedData.Add(entry);
                        }
                    }
                }
            }

            var wojewodztwa = new List<Wojewodztwo>();
            var powiaty = new List<Powiat>();
            var gminy = new List<Gmina>();

            foreach (var entry in parsedData)
            {
                // An empty powiat code marks a województwo row whatever the gmina code holds; the
                // gmina code is checked only after that.
                if (string.IsNullOrEmpty(entry.KodPowiatu)) // Wojewodztwo level
                {
                    // Województwo and powiat rows keep only their codes, name and date; columns 3
                    // and 5 are stored for gminy alone.
                    wojewodztwa.Add(new Wojewodztwo
                    {
                        KodWojewodztwa = entry.KodWojewodztwa,
                        Nazwa = entry.Nazwa,
                        Data = entry.Data
                    });
                }
                else if(string.IsNullOrEmpty(entry.KodGminy))// Powiat level
                {
                    powiaty.Add(new Powiat
                    {
                        KodWojewodztwa = entry.KodWojewodztwa,
                        KodPowiatu = entry.KodPowiatu,
                        Nazwa = entry.Nazwa,
                        Data = entry.Data
                    });
                }
                else
                {
                    gminy.Add(new Gmina
                    {
                        KodWojewodztwa = entry.KodWojewodztwa,
                        KodPowiatu = entry.KodPowiatu,
                        KodGminy = entry.KodGminy,
                        InforacjaDodatkowa = entry.InforacjaDodatkowa,
                        Rodzaj = entry.Rodzaj,
                        Nazwa = entry.Nazwa,
                        Data = entry.Data
                    });
                }
            }

            foreach (var woj in wojewodztwa)
            {
                // Each lookup scans the whole powiaty list, and the inner one scans the whole
                // gminy list, so a gmina is attached to every powiat that shares both of its
                // codes.
                var wojPowiaty = powiaty.Where(p => p.KodWojewodztwa == woj.KodWojewodztwa).ToList();
                foreach (var pow in wojPowiaty)
                {
                    var powGminy = gminy.Where(g => g.KodWojewodztwa == pow.KodWojewodztwa && g.KodPowiatu == pow.KodPowiatu).ToList();
                    pow.Gminy.AddRange(powGminy);
                }
                woj.Powiaty.AddRange(wojPowiaty);
            }
            return new TERC(wojewodztwa);
        }

        #region Helper Classes
        private class CsvEntry
        {
            public string KodWojewodztwa { get; set; }
            public string KodPowiatu { get; set; }
            public string KodGminy { get; set; }
            public string InforacjaDodatkowa { get; set; }
            public string Nazwa { get; set; }
            public string Rodzaj { get; set; }
            public DateTime Data { get; set; }
        }
        #endregion
    }
}
