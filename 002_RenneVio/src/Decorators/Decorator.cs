/*
 * Abstract base of the decorator chain: each subclass changes one entity inside a transaction
 * supplied by the caller and reports an ErrorStatus.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.Decorators
{
    public abstract class Decorator
    {
        /// <summary>
        /// These are public delegate fields, not events; the composite raises them around a
        /// decoration run.
        /// </summary>
        public EventHandler<EntityEventArgs> DecorationComplete;
        public ObjectId Space;
        public EventHandler<EntityEventArgs> DecorationWillStart;
        public abstract ErrorStatus Decorate(Entity entity, ref Transaction tr);

        protected Decorator()
        {
           
        }

        /// <summary>
        /// By default a decorator reports no created objects and returns a new empty collection on
        /// each read.
        /// </summary>
        public virtual ObjectIdCollection Drawn
        {
            get
            {
                return new ObjectIdCollection();
            }
        }

        /// <summary>
        /// The default hook does nothing and reports OK.
        /// </summary>
        public virtual ErrorStatus OnDrawComplete()
        {
            return ErrorStatus.OK;
        }
    }
}
