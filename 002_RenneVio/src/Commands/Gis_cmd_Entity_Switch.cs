using System;

using BDOT500.DataModel.GESUT;
using BDOT500.ProjektMapy;

using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.model;

using ZWLibrary;

using ZwSoft.ZwCAD.DatabaseServices;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using Exception = System.Exception;

namespace RenneVio.Commands
{
    /// <summary>
    /// This is the base for switches that make or pick one entity and format it with the decorator.
    /// </summary>
    public abstract class Gis_cmd_Entity_Switch : Gis_cmd_Switch
    {
        protected ObjectId _entity;

        public Decorator decorator;

        /// <summary>
        /// Listeners hear about this before decoration, with the same transaction, so they can act
        /// within it.
        /// </summary>
        public EventHandler<EventArgs> FormatWillStart;

        public Gis_cmd_Entity_Switch(string kword, Decorator decorator) : base(kword)
        {
            this.decorator = decorator;
        }

        public Gis_cmd_Entity_Switch(string kword) : this(kword, null) { }

        public virtual ObjectId Drawn
        {
            get { return _entity; }
        }

        /// <summary>
        /// The decorator must not be null here; the constructor that takes only a keyword leaves it
        /// null.
        /// </summary>
        protected virtual ErrorStatus Format(Entity entity, ref Transaction tr)
        {
            FormatWillStart?.Invoke(this, new EntityEventArgs(entity, ref tr));
            return decorator.Decorate(entity, ref tr);
        }

        /// <summary>
        /// Formats the entity the subclass has drawn or picked (_entity) in one transaction. It is
        /// kept only when the decorator returns OK; a missing entity gives InvalidInput.
        /// </summary>
        public override ErrorStatus Draw()
        {
            if (_entity.IsNull || !_entity.IsValid)
                return ErrorStatus.InvalidInput;
            Transactionable transactionable = new Transactionable(debuglog);
            transactionable.StartTransaction();
            Transaction tr = transactionable.Tr;
            try
            {
                Entity entity = tr.GetObject(_entity, OpenMode.ForWrite) as Entity;
                ErrorStatus result = Format(entity, ref tr);
                if (result == ErrorStatus.OK)
                    transactionable.CommitTransaction();
                return result;
            }
            finally
            {
                // Not committed means dropped: a failed decoration leaves no half-made objects.
                if (!tr.IsDisposed) tr.Dispose();
            }
        }

        /// <summary>
        /// True when _entity is a polyline with three or more vertices. eraseIfLess erases a
        /// polyline that has fewer, for one the switch has just drawn.
        /// </summary>
        protected bool hasAtLeast3Vertices(bool eraseIfLess)
        {
            Transactionable transactionable = new Transactionable(debuglog);
            transactionable.StartTransaction();
            Polyline polyline = transactionable.Tr.GetObject(_entity, OpenMode.ForRead) as Polyline;
            bool result = polyline != null && polyline.NumberOfVertices >= 3;
            if (!result && eraseIfLess && polyline != null)
            {
                polyline.UpgradeOpen();
                polyline.Erase();
            }
            transactionable.CommitTransaction();
            return result;
        }
    }
}
