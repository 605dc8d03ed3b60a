/*
 * Composite decorator that runs its child decorators on one entity in the order they were added,
 * stops at the first status other than OK and returns that status. DecorationWillStart is raised
 * before the children run, and DecorationComplete only when all of them succeed. Drawn merges the
 * ids reported by all children into one collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWLibrary;

namespace RenneVio.Decorators
{
    public class Decorators : Decorator
    {
        protected List<Decorator> _decorators=new List<Decorator>();

        #region Constructors

        public Decorators()
        {
            
        }

        #endregion

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            DecorationWillStart?.Invoke(this, new EntityEventArgs(entity,ref tr));
            foreach (Decorator d in _decorators)
            {
                ErrorStatus es = d.Decorate(entity, ref tr);
                if (es != ErrorStatus.OK) return es;
                
            }

            DecorationComplete?.Invoke(this, new EntityEventArgs(entity, ref tr));

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Returns this so calls can be chained, as in new Decorators().Add(a).Add(b). Nothing
        /// prevents adding the same decorator twice, and it then runs twice.
        /// </summary>
        public Decorators Add(Decorator d)
        {
            _decorators.Add(d);
            return this;
        }

        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection oic = new ObjectIdCollection();
                foreach (Decorator d in _decorators)
                {
                    foreach (ObjectId Id in d.Drawn)
                    {
                        // Skips ids that are already collected and ids that are not valid, so an
                        // id reported by two children appears only once.
                        if (!oic.Contains(Id) && Id.IsValid)
                        {
                            oic.Add(Id);
                        }
                    }
                }
                return oic;
            }
        }

    }
}
