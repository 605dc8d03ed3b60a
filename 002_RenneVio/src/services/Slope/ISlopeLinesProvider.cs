/*
 * Contract whose Evaluate reports ErrorStatus and which exposes a Lines ObjectIdCollection.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services.Slope
{   
    public interface ISlopeLinesProvider
    {
        ErrorStatus Evaluate();
        ObjectIdCollection Lines { get; }
    }
}
