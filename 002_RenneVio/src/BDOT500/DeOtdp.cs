/*
 * Draws OTDP structures either as an area outline or as a point symbol, and adds block labels for
 * graphic presentations. The area outline uses lineweight 0.25, the BDOT500 colour and a generated
 * linetype, and is joined into block "OTDP" on layer "RenneVio_OTDP". The point symbol is taken
 * from the points repository under "OTDP". The feature drawer first tries the base drawing and
 * falls back to the point symbol drawer when the base reports InvalidInput for point geometry.
 * Label positions pass through CRC.CoordinatesUnificator, and their rotation comes from katObrotu.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using BDOT500.Services;
using CRC = RenneVio.services.CRC;
using System.Drawing;
using RenneVio;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// The decorator chain is added in initDecorators when Decorate runs. asBlock is only available
    /// after that, and data.Save runs when the block is complete.
    /// </summary>
    internal class DeOtdp : RenneVio.Decorators.Decorators
    {
        private DeData data;
        public DeItemsJoinAsBlock asBlock;

        public DeOtdp(DeData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Without a feature, the data is built from the structure kind OT_RodzajBudowli.pomnik.
        /// </summary>
        public DeOtdp() : this(new DeDataOTRdzB(OT_RodzajBudowli.pomnik, "OTDP"))
        {
        }

        public DeOtdp(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDP"))
        {
        }

        /// <summary>
        /// For presentations this uses DeDataFixed_PG, not the OT presentation data class used by
        /// the label.
        /// </summary>
        public DeOtdp(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDP"))
        {
        }

        protected virtual void initDecorators()
        {
            Add(new DeLineWeight(LineWeight.LineWeight025));
            Add(new DeBDOT500Color());
            Add(new DeLinetypeGeneration());

            asBlock = new DeItemsJoinAsBlock(this, "OTDP");
            asBlock.Add(new DeLayer("RenneVio_OTDP"));
            Add(asBlock);
            asBlock.DecorationComplete += data.Save;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    internal class DeOtdpPunkt : DePunkt
    {
        public DeOtdpPunkt() : this(new DeDataOtdp())
        {
        }

        /// <summary>
        /// The symbol definition is looked up in the points repository under "OTDP" and cast to
        /// BDOT_Punkt; the colour decorator is added after the base constructor has run.
        /// </summary>
        public DeOtdpPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("OTDP") as BDOT_Punkt, data, "OTDP")
        {
            Add(new DeBDOT500Color());
        }

        public DeOtdpPunkt(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDP"))
        {
        }

        public DeOtdpPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDP"))
        {
        }

        /// <summary>
        /// Resolves to the current space of the active document's database each time it is read.
        /// </summary>
        protected ObjectId space => Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
    }

    internal class DeDataOtdp : DeData
    {
        /// <summary>
        /// The geometry is read as a point from the decorated block reference.
        /// </summary>
        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry => geometryProvider.Point(e as BlockReference);

        protected override string kod => "OTDP";
    }

    internal class DeOtdpEtykieta : DeBlockEtykieta
    {
        public DeOtdpEtykieta(string path) : this(path, new DeDataLabel_OT("OTDP"))
        {
        }

        public DeOtdpEtykieta(string path, DeDataLabel data) : base(path, data, "OTDP")
        {
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// tr is assigned after the chained constructor has run.
        /// </summary>
        public DeOtdpEtykieta(string path, PrezentacjaGraficzna pg, Transaction tr) : this(path, new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTDP"))
        {
            base.tr = tr;
        }

        protected override string AttributeName => "";
    }

    internal class OTDP_drawer : OTDx_Linear_drawer
    {
        private OTDx_Symbol_drawer symbol;

        public OTDP_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Point geometry gets the symbol decorator and everything else gets the area decorator; a
        /// new instance is built on every read.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                if (geometria is global::BDOT500.DataModel.Geometry.Point)
                {
                    return new DeOtdpPunkt(budowla);
                }

                return new DeOtdp(budowla);
            }
        }

        /// <summary>
        /// Only InvalidInput on point geometry triggers the symbol fallback; any other result,
        /// including another error on a point, is returned unchanged.
        /// </summary>
        public override ErrorStatus Draw()
        {
            var result = base.Draw();

            if (result == ErrorStatus.InvalidInput)
            {
                var geom = geometria;

                if (geom is global::BDOT500.DataModel.Geometry.Point)
                    return Draw(geom as global::BDOT500.DataModel.Geometry.Point);
            }

            return result;
        }

        /// <summary>
        /// The symbol's drawn entities are added to this drawer's Drawn only if the symbol drawing
        /// succeeds.
        /// </summary>
        public ErrorStatus Draw(global::BDOT500.DataModel.Geometry.Point point)
        {
            symbol = new OTDP_point_drawer(budowla, Tr);
            ErrorStatus result = symbol.Draw();
            if (result != ErrorStatus.OK) return result;
            Drawn.Add(symbol.Drawn);
            return ErrorStatus.OK;
        }
    }

    internal class OTDP_point_drawer : OTDx_Symbol_drawer
    {
        public OTDP_point_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtdpPunkt(bn as OT_Budowle);
    }

    internal class OTDP_PG_Area_drawer : OTPG_Linear_drawer
    {
        public OTDP_PG_Area_drawer(PrezentacjaGraficzna feature, Transaction tr) : base(feature, tr, null)
        {
        }

        /// <summary>
        /// Builds a DeOtdp for the presentation and adds one label decorator for each entry in
        /// pg.etykiety. Every label's geometry must be a Point, because its coordinates are read
        /// through the as-cast.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                RenneVio.Decorators.Decorators f = new DeOtdp(bn as PrezentacjaGraficzna);

                foreach (var e in pg.etykiety)
                {
                    DeBlockEtykieta drawer = new DeOtdpEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTDP"), new DeNullDataLabel());
                    Point3d point = CRC.CoordinatesUnificator.Get((e.geometria as global::BDOT500.DataModel.Geometry.Point).Geometry);
                    drawer.Position = new FixedPositionProvider(point);
                    drawer.Rotation = new RotationProvider(e.katObrotu);
                    drawer.tr = Tr;
                    f.Add(drawer);
                }

                return f;
            }
        }

        public override ErrorStatus Draw()
        {
            // Any result other than OK is returned as is.
            ErrorStatus result = base.Draw();
            if (result != ErrorStatus.OK) return result;
            return ErrorStatus.OK;
        }
    }

    internal class OTDP_PG_drawer : OTDx_PG_drawer
    {
        private DeOtdp otdp;

        public OTDP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTDP", refFinder)
        {
        }

        /// <summary>
        /// The label is placed at the unified coordinates of its point geometry and rotated by
        /// katObrotu.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            Point3d position = CRC.CoordinatesUnificator.Get((etykieta.geometria as global::BDOT500.DataModel.Geometry.Point).Geometry);

            return new DeOtdpEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTDP"), prezentacja, Tr)
            {
                Position = new FixedPositionProvider(position),
                Rotation = new RotationProvider(etykieta.katObrotu)
            };
        }

        /// <summary>
        /// Points get the symbol decorator without a completion handler. Only the area decorator is
        /// remembered and updates Drawn.
        /// </summary>
        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            if (geom is global::BDOT500.DataModel.Geometry.Point)
            {
                return new DeOtdpPunkt(prezentacja);
            }
            else
            {
                otdp = new DeOtdp(prezentacja);
                otdp.DecorationComplete += OnDrawComplete;
                return otdp;
            }
        }

        /// <summary>
        /// Drawn is replaced by the block reference of the last area decorator.
        /// </summary>
        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otdp.asBlock.Reference.ObjectId);
        }
    }
}
