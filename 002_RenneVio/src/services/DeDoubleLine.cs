using RenneVio.Decorators;
using RenneVio.BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Curve = ZwSoft.ZwCAD.DatabaseServices.Curve;

namespace RenneVio.services
{
    //dekorator inicjuje się na podstawie encji, rysuje linie wokół wydłurzony o scaledDiameter
    //za dekoratorem zostaje zapisany blok linii
    //blok może być wykorzystany przez dodatkowe dekoratory np. symbol włazu
    //dekorator nie zapisuje danych BDOT
    class DeDoubleLine : RenneVio.Decorators.Decorators
    {
        public RenneVio.Decorators.DeItemsJoinAsBlock asBlock;
        protected ObjectIdCollection _items = new ObjectIdCollection();
        public double Diameter;

        /// <summary>
        /// This form adds the layer decorator to the chain; the line type form does not. In both
        /// the block is built once, explicitly in Decorate, and the chain then styles its reference.
        /// </summary>
        public DeDoubleLine(LineWeight lineWeight, double scaledDiameter, string kod)
        {
            Diameter = scaledDiameter;       
            Add(new DeLineWeight(lineWeight));            
            this.Add(new DeLinetypeGeneration());
            Add(new DeLayer("RenneVio_" + kod));
            asBlock = new DeItemsJoinAsBlock(this,kod);
        }

        public DeDoubleLine(string ltname, string linpath, LineWeight lineWeight, double scaledDiameter,string kod)
        {
            Diameter = scaledDiameter;            
            Add(new DeLineWeight(lineWeight));
            Add(new DeLinetype(ltname, linpath));
            this.Add(new DeLinetypeGeneration());
            asBlock = new DeItemsJoinAsBlock(this,kod);
        }
        

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            Curve cur = entity as Curve;
            if (cur == null) return ErrorStatus.InvalidInput;
            // The two sides lie half the diameter to either side of the axis. For example, a
            // diameter of 0.6 puts each line 0.3 from the centre line.
            DBObjectCollection extOut = cur.GetOffsetCurves(Diameter * 0.5);
            DBObjectCollection extIn = cur.GetOffsetCurves(-Diameter * 0.5);
            // The axis itself goes hidden into the block, first, with the side lines, so the centre
            // line can be found again later and gives the stored geometry; the block join erases
            // the drawn one.
            Entity hidden = cur;
            hidden.Visible = false;            
            _items.Add(hidden.ObjectId);
            Draw(extOut, tr);
            Draw(extIn, tr);
            DeContainer con = new DeContainer(this.items);
            // A new container is added on each call and _items is never cleared here, so calling
            // this again adds to what was drawn before.
            Add(con);            
            asBlock.Decorate(null, ref tr);            
            // The child decorators act on the block reference, not on the source curve.
            ErrorStatus res = base.Decorate(asBlock.Reference, ref tr);
            if (res != ErrorStatus.OK) return res;
            return ErrorStatus.OK;
        }

        

        private void Draw(DBObjectCollection items, Transaction tr)
        {
            foreach (DBObject obj in items)
            {
                Entity e = obj as Entity;
                if (e != null)
                {
                    ZWDrawer.Add(e, tr);                    
                    // Colour 0 and ByBlock settings let the side lines take their look from the
                    // block reference.
                    e.ColorIndex = 0;
                    e.LineWeight = LineWeight.ByBlock;
                    e.Linetype = "ByBlock";
                    this._items.Add(e.ObjectId);
                }
            }
        }

        private ObjectIdCollection items{
            get { return this._items; }
        }

        protected virtual void initDecorators()
        {
            _decorators.Clear();
            _items.Clear();                    
        }
    }

}
