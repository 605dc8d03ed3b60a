/*
 * Lets the user pick a referenced entity and repeats the prompt until isValid accepts it. It then
 * raises ReferencedSelected with a ReferencedEventArgs built in a fresh, committed transaction.
 * Referenced_gml_ID reads the stored features of Selected through tr, which OnTransactionStarted
 * sets, so that handler must run before the property is read.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using Library;
using RenneVio.model;
using System.Linq;

namespace RenneVio.services
{
    /// <summary>
    /// Selektor obsługujący zaznaczanie obiektów w ZwCAD
    /// </summary>
    public class ReferencedSelector : ReferencedProvider
    {
        protected string prompt;
        /// <summary>
        /// Null until OnTransactionStarted assigns the transaction passed by the event.
        /// </summary>
        protected Transaction tr;
        protected ITextProvider txts;

        public ReferencedSelector(string prompt)
        {
            this.prompt = prompt;
        }
        public ReferencedSelector(ITextProvider txts)
        {
            this.txts = txts;
            this.prompt = txts.get("IDS_SelectReferencedBuilding_Prompt");
        }
        public ReferencedSelector(string prompt, ITextProvider txts)
        {
            this.txts = txts;
            this.prompt = prompt;
        }
        public override ErrorStatus Initialize()
        {
            NewEntitySelector selector;
            while (true)
            {
                selector = new NewEntitySelector(prompt, "");
                var selectionResult = selector.AskForEntity();
                // A failed or cancelled pick returns its status at once, and no event is raised.
                if (selectionResult != ErrorStatus.OK) { return selectionResult; }

                if (isValid(selector.Selected)) { break; }
                ZWPrinter.NewLine();
                // Rejected picks print this text and prompt again, so txts must have been given.
                ZWPrinter.Print(txts.get("IDS_SelectedEntityIsNotaBuilding_Exception"));
                continue;
            }
            this.Selected = selector.Selected;
            // The (ObjectId, Transaction) constructor fills both Id (read by the axis description)
            // and Odniesienie (the LocalID of a map object, else the handle, read as a building id).
            using (Transaction t = Selected.Database.TransactionManager.StartTransaction())
            {
                this.ReferencedSelected?.Invoke(this, new ReferencedEventArgs(Selected, t));
                t.Commit();
            }
            return ErrorStatus.OK;
        }

        /// <summary>
        /// The base accepts any entity; subclasses narrow the choice.
        /// </summary>
        protected virtual bool isValid(ObjectId selected)
        {
            return true;
        }
        public ObjectId Selected { get; protected set; }
        public override string Referenced_gml_ID
        {
            get
            {
                ZW_Feature zw_Feature = new ZW_Feature(Selected, tr);
                var fs = zw_Feature.Features;
                // Null when the entity holds no stored features.
                if (fs is null || fs.Count == 0) { return null; }

                // Skips PrezentacjaGraficzna features and returns the ID of the first other one.
                return global::BDOT500.Services.ID_Reader.Get(fs.FirstOrDefault(f => !(f is global::BDOT500.DataModel.PrezentacjaGraficzna)));
            }
        }

        public void OnTransactionStarted(object sender, ZWLibrary.TransactionEventArgs e)
        {
            this.tr = e.tr;
        }
    }
}
