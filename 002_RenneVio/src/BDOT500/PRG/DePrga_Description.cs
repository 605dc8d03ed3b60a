/*
 * MText label decorator with code PRG_Adres and RGB colour 125,150,255. The parameterless form
 * shows a fixed underscore, while the feature form shows numerPorzadkowy at a fixed position taken
 * from the unified coordinates of the feature's geometry.
 */
using RenneVio.services;
using RenneVio.services.CRC;
using BDOT500.DataModel.PRG;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500.PRG
{
    class DePrga_Description : DeMTextEtykieta
    {
        public DePrga_Description() :
            base(1.5, new FixedText("_"), new DeNullDataLabel(), "PRG_Adres")
        {
            Add(new Decorators.DeColor(125, 150, 255));
        }

        public DePrga_Description(PRG_AdresNieruchomosci feature) :
            base(1.5, new FixedText(feature.numerPorzadkowy),
                new DeNullDataLabel(),
                "PRG_Adres", new FixedPositionProvider(CoordinatesUnificator.Get(feature.geometria.Geometry)))
        {
            Add(new Decorators.DeColor(125, 150, 255));
        }
    }
}
