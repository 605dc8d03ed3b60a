/*
 * Building-outline decorators for EGBU come in two variants, plus fixed data that wraps an
 * existing building. Both variants use a 0.50 mm line weight. After the base constructor runs,
 * they set lineType to a continuous linetype. The underground variant also hands the EGBU linetype
 * and linpath to the base. initDecorators adds the EGIB colour and links data saving to decoration
 * completion.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    abstract class DeEgbu: DeBudynek
    {
		#region Constructors (2) 

        public DeEgbu(LineWeight lineWeight, string code, DeData data):base(lineWeight,code,data) {
            lineType = new Decorators.DeLinetypeContinous();
		}

        public DeEgbu(string linetype, string linetypepath,LineWeight lineWeight, string code, DeData data)
			: base(linetype, linetypepath, lineWeight, code, data) {
                lineType = new Decorators.DeLinetypeContinous();
		}

		#endregion Constructors 

		#region Methods (1) 

        protected override void initDecorators()
        {
            // The base decorators are set up first, and the colour and the Save handler follow
            // them.
            base.initDecorators();
            Add(new DeEGIBColor());
            DecorationComplete += data.Save;
		}

		#endregion Methods 
	}

    /// <summary>
    /// Above-ground variant. Its default data is a DeDataEGBU, which reads the drawn polyline.
    /// </summary>
    internal class DeEgbu_naziemny : DeEgbu {
		#region Constructors (4) 

        public DeEgbu_naziemny() : this(new DeDataEGBU()) { }

		public DeEgbu_naziemny(DeData data) : base(LineWeight.LineWeight050,"EGBU", data) { }

        public DeEgbu_naziemny(EGB_Budynek budynek) : this(new DeDataFixedEG_BU(budynek)) { }

        public DeEgbu_naziemny(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBU"))
        {

        }

		#endregion Constructors 
	}

    /// <summary>
    /// Fixed data for an existing EGB_Budynek. The building goes to the base and is read back
    /// through FeatureData. Its stored geometria is returned as is, not derived from a drawn
    /// entity.
    /// </summary>
    class DeDataFixedEG_BU : DeDataFixedEGB
    {
        public DeDataFixedEG_BU(EGB_Budynek bu) : base(bu, "EGBU")
        {
            
        }

        private EGB_Budynek Budynek
        {
            get
            {
                return FeatureData as EGB_Budynek;
            }
        }

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                return Budynek.geometria;
            }
        }
    }
	/// <summary>
	/// Underground variant. It uses the same code and line weight, but it is constructed with a
	/// linetype path.
	/// </summary>
	class DeEgbu_podziemny : DeEgbu {
		#region Constructors (4) 

        public DeEgbu_podziemny(string linpath) : this(linpath, new DeDataEGBU()) { }

		public DeEgbu_podziemny(string linpath, DeData data) :
			base("EGBU", linpath, LineWeight.LineWeight050, "EGBU", data) { }

        public DeEgbu_podziemny(string linpath, EGB_Budynek budynek)
            : this(linpath, new DeDataFixedEG_BU(budynek))
        {
        }

        public DeEgbu_podziemny(string linpath, PrezentacjaGraficzna pg)
            : this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg,"EGBU"))
        {

        }

		#endregion Constructors 
	}
}
