/*
 * Label decorator for EGBN. It passes 2.0, the text provider, the data and the code to
 * DeEgibDescription. The constructors that take a Transaction start with "_" as placeholder text
 * and keep tr. Their data comes either from a PrezentacjaGraficzna or from a DeNullDataLabel.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;

namespace RenneVio.BDOT500
{
    class DeEgbn_Description : DeEgibDescription
    {
        #region Constructors (4) 

        public DeEgbn_Description(TextProvider txt)
            : this(txt, new DeDataLabel_EGB("EGBN")) { }

        public DeEgbn_Description(TextProvider txt, DeDataLabel data)
            : base(2.0, txt,data, "EGBN") { }
        /// <summary>
        /// Drawers such as EGBN_PG_drawer replace the "_" placeholder through Content after
        /// construction.
        /// </summary>
        public DeEgbn_Description(PrezentacjaGraficzna pg, Transaction tr)
            : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBN"))
        {
            this.tr = tr;
        }

        public DeEgbn_Description(Transaction tr)
            : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }

        #endregion Constructors 
    }
}
