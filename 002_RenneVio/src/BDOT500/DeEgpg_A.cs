/*
 * Formats EGPG points as block symbols fetched from the symbols repository. DeEgpg_A uses symbol
 * EGPG_A and DeEgpg_B uses EGPG_B; both get the EGIB colour and set WIPEOUTFRAME to 0. The drawers
 * choose between them by the point's stabilisation kind. Each class accepts live data, a fixed
 * EGB_PunktGraniczny or a fixed graphic presentation.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Model;
using BDOT500.Repo;
using RenneVio.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using Point = ZwSoft.ZwCAD.Geometry.Point3d;

namespace RenneVio.BDOT500
{
    internal class DeEgpg_A : DePunkt
    {
        /// <summary>
        /// New points drawn as A pass no stabilisation code, so the generator's value is kept.
        /// </summary>
        public DeEgpg_A(SymbolsRepository repo) : 
            this(repo, new DeDataEGPG())
        { }

        public DeEgpg_A(SymbolsRepository repo, DeData data) : 
            base(repo.Get("EGPG_A") as BDOT_Punkt, data, "EGPG")
        {
            Add(new DeEGIBColor());
            Add(new DeSystemVariable("WIPEOUTFRAME", 0));
        }

        public DeEgpg_A(SymbolsRepository repo, EGB_PunktGraniczny Punkt) : this(repo, new DeDataFixedEGB_PG(Punkt))
        {
        }

        public DeEgpg_A(SymbolsRepository repo, PrezentacjaGraficzna pg) : this(repo, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGPG"))
        {
        }

    }

    internal class DeEgpg_B : DePunkt
    {
        public DeEgpg_B(SymbolsRepository repo, DeData data) : 
            base(repo.Get("EGPG_B") as BDOT_Punkt, data, "EGPG")
        {
            Add(new DeEGIBColor());
            Add(new DeSystemVariable("WIPEOUTFRAME", 0));
        }

        /// <summary>
        /// Newly drawn B points are recorded as znakNaziemnyIPodziemny, so the symbol and the stored data
        /// agree.
        /// </summary>
        public DeEgpg_B(SymbolsRepository repo) : this(repo, new DeDataEGPG(EGB_KodStabilizacji.znakNaziemnyIPodziemny))
        { }

        public DeEgpg_B(SymbolsRepository repo, EGB_PunktGraniczny Punkt) : this(repo, new DeDataFixedEGB_PG(Punkt))
        {
        }

        public DeEgpg_B(SymbolsRepository repo, PrezentacjaGraficzna pg) : this(repo, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGPG"))
        {
        }
    }
}
