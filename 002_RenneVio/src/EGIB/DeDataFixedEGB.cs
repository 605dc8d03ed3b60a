/*
 * Base for DeData subclasses whose feature and code are fixed at construction. The constructor
 * stores both in get-only overrides, so they never change afterwards.
 */
using BDOT500.Model;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using ZWLibrary;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using NetTopologySuite.Geometries;
using RenneVio.Projections;

namespace RenneVio.EGIB
{
	abstract class DeDataFixedEGB: DeData
	{
		public DeDataFixedEGB(FeatureBase feature, string kod)
		{
			FeatureData = feature;
			this.kod = kod;
		}
		protected override string kod { get; }
		protected override FeatureBase FeatureData { get; }
	}
}
