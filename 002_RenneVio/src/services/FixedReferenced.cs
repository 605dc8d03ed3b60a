/*
 * Referenced providers with a preset entity: Initialize succeeds without prompting or raising
 * ReferencedSelected, and NullReferenced presets ObjectId.Null.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
	public class FixedReferenced : ReferencedSelector
	{
		public FixedReferenced(ObjectId ax) :base("")
		{
			this.Selected = ax;
		}

		public override ErrorStatus Initialize()
		{
            return ErrorStatus.OK;
		}
	}

    public class NullReferenced : FixedReferenced
    {
		public NullReferenced():base(ObjectId.Null) { }
    }
}
