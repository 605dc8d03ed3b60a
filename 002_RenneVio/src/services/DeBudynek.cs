/*
 * Base for decorator chains that style a drawn entity with a line weight, a line type and a layer.
 * The constructors fill these style decorators and the optional data decorator. Each Decorate call
 * first rebuilds the chain through initDecorators and then runs the base chain on the entity.
 * Drawn adds _item to the ids the base reports.
 */
using System;
using System.Linq;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    using RenneVio.services;

    abstract class DeBudynek:RenneVio.Decorators.Decorators
	{
		protected DeData data;
        /// <summary>
        /// The same data object cast to IDeDataBudynek, or null if the data does not implement it.
        /// </summary>
        public IDeDataBudynek budData;
		protected DeLineWeight lineWeight;
		protected Decorator lineType;
		protected DeLayer layer;
        protected ObjectId _item;

		/// <summary>
		/// The layer name is "RenneVio_" plus the object code.
		/// </summary>
		public DeBudynek(LineWeight lw, string code)
		{
			this.lineWeight = new DeLineWeight(lw);
			this.layer = new DeLayer("RenneVio_" + code);
		}

		public DeBudynek(string linetype, string linpath, LineWeight lw,string code) : this(lw,code)
		{			
			this.lineType = new DeLinetype(linetype, linpath);
		}

        public DeBudynek(string linetype, string linpath, LineWeight lineWeight, string code, DeData data) : this(linetype, linpath, lineWeight, code)
        {
            this.data = data;
            budData = data as IDeDataBudynek;
        }

        /// <summary>
        /// Without a line type name, this form uses a continuous line type.
        /// </summary>
        public DeBudynek(LineWeight lw, string code, DeData data) : this(lw,code)
        {
            this.data = data;
            budData = data as IDeDataBudynek;
            lineType = new DeLinetypeContinous();
        }

        /// <summary>
        /// The copy shares the source's decorator instances rather than creating new ones. It does
        /// not copy _item.
        /// </summary>
        public DeBudynek(DeBudynek bud)
        {
            data = bud.data;
            budData = bud.data as IDeDataBudynek;
            lineWeight = bud.lineWeight;
            lineType = bud.lineType;
            layer = bud.layer;
        }

        protected virtual void initDecorators()
        {
            // The list is cleared first so that repeated Decorate calls do not stack decorators.
            // Linetype generation is always added first, and any style decorator that is null is
            // skipped.
            _decorators.Clear();
            this.Add(new DeLinetypeGeneration());
            if (lineWeight != null) this.Add(lineWeight);
            if (lineType != null) this.Add(lineType);            
            if (layer != null) this.Add(layer);
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            initDecorators();
            return base.Decorate(entity, ref tr);
        }

        public override ObjectIdCollection Drawn { 
            get 
            {
                ObjectIdCollection ids = base.Drawn;
                // _item is added only when it is valid and not already in the list.
                if (!ids.Contains(this._item) && _item.IsValid) ids.Add(this._item);
                return ids;
            } 
        }
    }

}
