/*
 * Binds a GESUT feature and a code string into DeData objects whose geometry is that feature's
 * geometria. The abstract base stores both values at construction. Each subclass accepts exactly
 * one device or conduit type, gets it back from FeatureData through an as-cast, and reads
 * geometria from it. Device types are read through GES_UrzadzenieZwiazaneZPrzewodami, conduit
 * types through GES_Przewod, and the SUL and SUP types directly. Because each constructor accepts
 * only its matching type, the as-casts yield null only when a null feature was passed in, and then
 * reading geometry throws NullReferenceException.
 */
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.Decorators
{
    // Inside RenneVio, BDOT500 would name RenneVio.BDOT500; here it means the data model library.
    using BDOT500 = global::BDOT500;
    /// <summary>
    /// FeatureData is get-only and is set only in this constructor, so a wrapper keeps the same
    /// feature for its whole life.
    /// </summary>
    internal abstract class DeDataFixedGES : DeData
    {
        protected string _kod;
        public DeDataFixedGES(FeatureBase feature, string kod)
        {
            FeatureData = feature;
            _kod = kod;
        }
        /// <summary>
        /// Answers DeData's code from the stored field; since _kod is protected, a subclass could
        /// overwrite what this returns.
        /// </summary>
        override protected string kod => _kod;
        protected override FeatureBase FeatureData { get; }
    }
    /// <summary>
    /// Wraps a GES_UrzadzeniaSiecWodociagowa; the device classes below repeat this pattern, each
    /// with its own type.
    /// </summary>
    internal class DeDataFixedGESSUW : DeDataFixedGES
    {
        /// <summary>
        /// The constructor admits only this type, so the as-cast never fails on a non-null feature;
        /// it just recovers the typed view from FeatureData.
        /// </summary>
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecWodociagowa siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecWodociagowa; } }
        public DeDataFixedGESSUW(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecWodociagowa feature, string kod) : base(feature, kod) { }
        /// <summary>
        /// Reads geometria as declared on GES_UrzadzenieZwiazaneZPrzewodami; with a null feature
        /// this access throws NullReferenceException.
        /// </summary>
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern as the class above, for GES_UrzadzeniaSiecKanalizacyjna.
    /// </summary>
    internal class DeDataFixedGESSUK : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecKanalizacyjna siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecKanalizacyjna; } }
        public DeDataFixedGESSUK(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecKanalizacyjna feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzeniaSiecElektroenergetyczna.
    /// </summary>
    internal class DeDataFixedGESSUE : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecElektroenergetyczna siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecElektroenergetyczna; } }
        public DeDataFixedGESSUE(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecElektroenergetyczna feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzeniaSiecGazowa.
    /// </summary>
    internal class DeDataFixedGESSUG : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecGazowa siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecGazowa; } }
        public DeDataFixedGESSUG(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecGazowa feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzeniaSiecCieplownicza.
    /// </summary>
    internal class DeDataFixedGESSUC : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecCieplownicza siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecCieplownicza; } }
        public DeDataFixedGESSUC(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecCieplownicza feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzeniaSiecTelekomunikacyjna.
    /// </summary>
    internal class DeDataFixedGESSUT : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna; } }
        public DeDataFixedGESSUT(BDOT500.DataModel.GESUT.GES_UrzadzeniaSiecTelekomunikacyjna feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzeniaTechniczneSieciSpecjalnej.
    /// </summary>
    internal class DeDataFixedGESSUS : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej; } }
        public DeDataFixedGESSUS(BDOT500.DataModel.GESUT.GES_UrzadzeniaTechniczneSieciSpecjalnej feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Same pattern, for GES_UrzadzenieNiezidentyfikowane, still read through
    /// GES_UrzadzenieZwiazaneZPrzewodami.
    /// </summary>
    internal class DeDataFixedGESSUN : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane; } }
        public DeDataFixedGESSUN(BDOT500.DataModel.GESUT.GES_UrzadzenieNiezidentyfikowane feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_UrzadzenieZwiazaneZPrzewodami)siec).geometria;

    }
    /// <summary>
    /// Unlike the classes above, reads geometria straight from GES_UrzadzeniaTowarzyszaceLiniowe
    /// with no cast; a null feature throws here as well.
    /// </summary>
    internal class DeDataFixedGESSUL : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_UrzadzeniaTowarzyszaceLiniowe siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_UrzadzeniaTowarzyszaceLiniowe; } }
        public DeDataFixedGESSUL(BDOT500.DataModel.GESUT.GES_UrzadzeniaTowarzyszaceLiniowe feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            siec.geometria;

    }
    /// <summary>
    /// Reads geometria directly from GES_InneUrzadzeniaTowarzyszace, as the class above does.
    /// </summary>
    internal class DeDataFixedGESSUP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace siec { get { return FeatureData as BDOT500.DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace; } }
        public DeDataFixedGESSUP(BDOT500.DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace feature, string kod) : base(feature, kod) { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            siec.geometria;

    }
    /// <summary>
    /// Wraps a GES_PrzewodWodociagowy; this class and the conduit classes below read geometria as
    /// declared on GES_Przewod rather than on the device base type.
    /// </summary>
    internal class DeDataFixedGESSUWP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodWodociagowy przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodWodociagowy; } }
        public DeDataFixedGESSUWP(BDOT500.DataModel.GESUT.GES_PrzewodWodociagowy feature, string kod) : base(feature, kod)
        { }

        /// <summary>
        /// A null feature makes the cast yield null and this access throw NullReferenceException,
        /// as with the device classes.
        /// </summary>
        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;

    }

    /// <summary>
    /// Same conduit pattern, for GES_PrzewodKanalizacyjny.
    /// </summary>
    internal class DeDataFixedGESSUKP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodKanalizacyjny przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodKanalizacyjny; } }
        public DeDataFixedGESSUKP(BDOT500.DataModel.GESUT.GES_PrzewodKanalizacyjny feature, string kod) : base(feature, kod)
        { }

        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;

    }
    /// <summary>
    /// Same conduit pattern, for GES_PrzewodElektroenergetyczny.
    /// </summary>
    internal class DeDataFixedGESSUEP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodElektroenergetyczny przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodElektroenergetyczny; } }
        public DeDataFixedGESSUEP(BDOT500.DataModel.GESUT.GES_PrzewodElektroenergetyczny feature, string kod) : base(feature, kod)
        { }

        public override BDOT500.DataModel.Geometry.GeometryBase geometry => ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;

    }
    /// <summary>
    /// Same conduit pattern, for GES_PrzewodGazowy.
    /// </summary>
    internal class DeDataFixedGESSUGP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodGazowy przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodGazowy; } }
        public DeDataFixedGESSUGP(BDOT500.DataModel.GESUT.GES_PrzewodGazowy feature, string kod) : base(feature, kod)
        { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry => ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;
    }
    /// <summary>
    /// Same conduit pattern, for GES_PrzewodCieplowniczy.
    /// </summary>
    internal class DeDataFixedGESSUCP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodCieplowniczy przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodCieplowniczy; } }
        public DeDataFixedGESSUCP(BDOT500.DataModel.GESUT.GES_PrzewodCieplowniczy feature, string kod) : base(feature, kod)
        { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry => ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;
    }
    /// <summary>
    /// Same conduit pattern, for GES_PrzewodTelekomunikacyjny.
    /// </summary>
    internal class DeDataFixedGESSUTP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny; } }
        public DeDataFixedGESSUTP(BDOT500.DataModel.GESUT.GES_PrzewodTelekomunikacyjny feature, string kod) : base(feature, kod)
        { }
        public override BDOT500.DataModel.Geometry.GeometryBase geometry => ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;
    }

    /// <summary>
    /// Same conduit pattern, for GES_PrzewodSpecjalny.
    /// </summary>
    internal class DeDataFixedGESSUSP : DeDataFixedGES
    {
        private BDOT500.DataModel.GESUT.GES_PrzewodSpecjalny przewod { get { return FeatureData as BDOT500.DataModel.GESUT.GES_PrzewodSpecjalny; } }
        public DeDataFixedGESSUSP(BDOT500.DataModel.GESUT.GES_PrzewodSpecjalny feature, string kod) : base(feature, kod)
        { }

        public override BDOT500.DataModel.Geometry.GeometryBase geometry =>
            ((BDOT500.DataModel.GESUT.GES_Przewod)przewod).geometria;
    }
}
