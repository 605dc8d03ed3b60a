/*
 * Wraps a ready-made feature and its code so that it can be written to an entity like any other
 * data decorator. The feature must be a PrezentacjaGraficzna with at least one geometry, because
 * geometry reads its first one.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// dekorator umożliwia zapisanie przekazanej na zewnątrz encji obiektu PrezentacjaGraficzna
    /// </summary>
	 public class DeDataFixed_PG : DeData
	{
		protected string _kod;

		public DeDataFixed_PG(FeatureBase feature, string kod)
		{
			FeatureData = feature;
			_kod = kod;			
		}
		protected override string kod { get { return _kod; } }

		/// <summary>
		/// This read-only property overrides the base getter, so Decorate saves the given feature
		/// unchanged.
		/// </summary>
		protected override FeatureBase FeatureData { get;}
		private PrezentacjaGraficzna pg => FeatureData as PrezentacjaGraficzna;

        public override GeometryBase geometry => pg.geometrie[0];        
    }
}
