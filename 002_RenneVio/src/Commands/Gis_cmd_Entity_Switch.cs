using System;

using BDOT500.DataModel.GESUT;
using BDOT500.ProjektMapy;

using RenneVio.Decorators;
using RenneVio.Exceptions;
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
    }
}
