/*
 * Data source for OTKB barriers, which the base DeDataOTKom receives as barieraOchronna with code
 * OTKB. Geometry is read from a block: the first polyline in the referenced block definition
 * becomes a line geometry. Anything other than a block reference, or a block with no polyline,
 * gives null geometry.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeDataOtkb : DeDataOTKom
    {
        public DeDataOtkb() :
            base(OT_RodzajKomunikacja.barieraOchronna, "OTKB")
        { }

        public override GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    var br = e as BlockReference;
                    // Opens the block definition behind the reference, read-only.
                    var btr = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead)
                        as BlockTableRecord;

                    var esGet = new Entities(btr.GetEnumerator());
                    // Keeps only the polyline entities of the definition; later ones are ignored.
                    var estoflt = esGet.Filter(typeof(Polyline), tr);
                    if (estoflt.Count < 1)
                        return null;

                    // Only the first polyline found is used, for example the first of three.
                    var pline = tr.GetObject(estoflt[0], OpenMode.ForRead) as Polyline;
                    return geometryProvider.Line(pline);
                }
                return null;
            }
        }
    }
}
