/*
 * Builds the short building label text: the character for the building kind followed by a floor
 * count. The building is the one given to the constructor. When none was given, it comes from the
 * XRecord store of the label's entity within the transaction.
 */
using System.Runtime.Remoting.Contexts;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD;


namespace RenneVio.BDOT500
{
    class EGBU_DescriptionText: BDOT500FeatureAttributeText
    {
        private FeatureBase _feature;
        public EGBU_DescriptionText():base()
        {

        }
        public EGBU_DescriptionText(EGB_Budynek budynek)
        {
            _feature = budynek;
        }

        private EGB_Budynek budynek
        {
            get
            {
                if (_feature is global::BDOT500.DataModel.EGIB.EGB_Budynek)
                    return _feature as EGB_Budynek;

                // Each read creates a new store and reads it again; only an EGB_Budynek result
                // counts, and anything else gives null.
                return new Map_DataStoreByXRecord(entity, tr).Get() as EGB_Budynek;
            }
        }
        public override string Message
        {
            get
            {
                // The building is fetched once here, because each read of the property may reach
                // the XRecord store.
                EGB_Budynek bn = budynek;
                if (bn == null)
                    return "";
                string result = bn.rodzajWgKST.NaZnak();
                // Above-ground floors take precedence; otherwise the underground count is appended
                // after a minus. For example, with kind symbol K, 3 floors above ground give K3,
                // and 0 above with 2 below give K-2.
                if (bn.liczbaKondygnacjiNadziemnych > 0)
                    result += bn.liczbaKondygnacjiNadziemnych;
                else
                    result += "-" + bn.liczbaKondygnacjiPodziemnych;

                return result;
                
            }
        }
    }
}
