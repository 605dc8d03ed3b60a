/*
 * Referenced selection that accepts only entities holding stored features, as
 * ZW_Feature.HasFeatures reports.
 */
using RenneVio.model;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;

namespace RenneVio.services
{
	public class FeatureReferencedSelector : ReferencedSelector
	{
		public FeatureReferencedSelector(string prompt) :base(prompt)
		{ }
        public FeatureReferencedSelector(string prompt, Library.ITextProvider txts) : base(prompt, txts)
        {
        }

        protected override bool isValid(ObjectId selected)
        {
			// The check only reads, in its own transaction, which ends at disposal without a
			// commit.
			using (Transaction t = selected.Database.TransactionManager.StartTransaction())
				return ZW_Feature.HasFeatures(selected, t);
        }
	}
}
