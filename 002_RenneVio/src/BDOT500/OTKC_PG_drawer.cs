/*
 * Draws OTKC features from a graphic presentation. The geometry gets DeOtkc with the linetypes
 * path, and each label is a DeOtkc_Description placed by the label's position, justification and
 * rotation. The label text follows a fallback order set in content.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using System;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKC_PG_drawer : OTKx_PG_drawer
    {
        public OTKC_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTKC", refFinder) { }

        protected override TextProvider content
        {
            get
            {
                // Order: presentation name, then the surface symbol of the referenced feature,
                // then ch.; for example, an empty name and no surface give ch.
                if (!String.IsNullOrEmpty(prezentacja.name))
                    return new FixedText(prezentacja.name);
                else if (komunikacja != null && komunikacja.rodzajNawierzchni.HasValue)
                    return new FixedText(komunikacja.rodzajNawierzchni.NaZnak());
                else
                    return new FixedText("ch.");
            }
        }

        /// <summary>
        /// The Transaction-only constructor gives the label DeNullDataLabel data.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) =>
            new DeOtkc_Description(Tr) {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };

        /// <summary>
        /// The geometry argument is not used.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) =>
            new DeOtkc(PlugInApplication.Appdata.LinetypesPath, prezentacja);
    }
}
