/*
 * Styles polygon outlines by stacking decorators chosen through constructor chaining, then keeps
 * the decorated entity's id for Drawn.
 */
using System;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;


namespace RenneVio.services
{
    class DePoligon : Decorators.Decorators
    {
        protected ObjectId _item;
        /// <summary>
        /// Every constructor reaches this one first, so linetype generation and the layer are added
        /// before any later decorators.
        /// </summary>
        public DePoligon(string code)
        {
            Add(new DeLinetypeGeneration());
            Add(new DeLayer("RenneVio_" + code));
        }
        public DePoligon(LineWeight lineWeight, string code) : this(code)
        {
            Add(new DeLinetypeContinous());
            Add(new DeLineWeight(lineWeight));
        }
        public DePoligon(string linetype, string linpath, LineWeight lineWeight, string code) : this(lineWeight, code)
        {
            Add(new DeLinetype(linetype, linpath));
        }
        /// <summary>
        /// The layer code is the first four characters of the linetype name, so "ABCDline" gives
        /// "ABCD"; a shorter name makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public DePoligon(string linetype, string linpath, LineWeight lineWeight) : this(linetype, linpath, lineWeight, linetype.Substring(0,4)) { }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            var s = base.Decorate(entity, ref tr);
            if (s != ErrorStatus.OK)
                return s;
            // The id is kept only after all base decorators succeeded.
            _item = entity.ObjectId;
            return ErrorStatus.OK;
        }

        public override ObjectIdCollection Drawn
        {
            get { var l = base.Drawn;
                if (!l.Contains(_item))
                    if(_item.IsValid)//an invalid id added here is rejected by the CAD host and makes it throw
                    l.Add(_item);
                return l; }
        }
    }
}
