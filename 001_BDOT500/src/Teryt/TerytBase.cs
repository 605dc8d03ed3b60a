/*
 * Holds a three-level administrative hierarchy in which each level's Kod joins the code parts it
 * needs: with codes "02", "01" and "03", a Wojewodztwo gives "02", a Powiat "0201" and a Gmina
 * "020103". TERC wraps the top-level list for searching.
 */
namespace BDOT500.Teryt
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class TerytBase
    {
        public string KodWojewodztwa { get; set; }
        public string KodPowiatu { get; set; }
        public string KodGminy { get; set; }
        public virtual string Nazwa { get; set; }
        public DateTime Data { get; set; }
        public abstract string Kod { get; }
    }

    public class Powiat : TerytBase
    {
        public List<Gmina> Gminy { get; set; } = new List<Gmina>();
        public override string Kod => KodWojewodztwa + KodPowiatu;
    }

    public class Gmina : TerytBase
    {
        public string InforacjaDodatkowa { get; set; }
        public string Rodzaj { get; set; }
        public override string Kod => KodWojewodztwa + KodPowiatu + KodGminy;
    }

    public class Wojewodztwo : TerytBase
    {
        public List<Powiat> Powiaty { get; set; } = new List<Powiat>();
        public override string Kod => KodWojewodztwa;
    }

    public class TERC
    {
        private List<Wojewodztwo> wojewodztwa;

        public TERC(List<Wojewodztwo> wojewodztwa)
        {
            this.wojewodztwa = wojewodztwa;
        }

        /// <summary>
        /// A null or blank fragment gives an empty list; otherwise the trimmed fragment is matched
        /// case-insensitively anywhere in each powiat's name, skipping unnamed powiaty and null
        /// Powiaty lists.
        /// </summary>
        public List<Powiat> PowiatyLike(string fragment) => string.IsNullOrWhiteSpace(fragment) ?
            new List<Powiat>() : wojewodztwa
                .SelectMany(w => w.Powiaty ?? Enumerable.Empty<Powiat>())
                .Where(p => !string.IsNullOrEmpty(p.Nazwa) && p.Nazwa.IndexOf(fragment.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                .ToList();

        /// <summary>
        /// First throws InvalidOperationException when no województwo has that code, and returns
        /// the earliest one when several do.
        /// </summary>
        public Wojewodztwo Wojewodztwo(string kod) => this.wojewodztwa
            .First(p => p.Kod == kod);
    }
}
