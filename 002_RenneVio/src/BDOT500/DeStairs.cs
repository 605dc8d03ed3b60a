/*
 * Abstract stairs decorator that rebuilds its chain on each Decorate. The chain is, in order:
 * colour, 0.18 mm line weight, a rotated hatch with the same colour and weight, a block join on
 * layer RenneVio_ plus SymbolName, and a container holding the decorated entity. The hatch angle
 * follows the direction from sp to ep, or the geometry when those are missing. The joined block's
 * reference serves as DataStore.
 */
using System;
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    internal abstract class DeStairs : Decorators.Decorators, IDataStore
    {
        private IHatchCreator hatchCreator;
        private DeColor color;

        public DeItemsJoinAsBlock asBlock;
        public DeData data;
        protected abstract string SymbolName
        {
            set;
            get;
        }
        #region Constructors

        public DeStairs(DeData data, DeColor col, string pattern="ANSI31"):this(data,col,new HatchByPattern(pattern))
        {

        }
        public DeStairs(DeData data, DeColor col, IHatchCreator hc)
        {
            this.data = data;
            color = col;
            this.hatchCreator = hc;

            
        }
        #endregion
        public IDeDataStairs stairsData
        {
            get
            {
                return data as IDeDataStairs;
            }
        }
        public virtual Vector3d Direction
        {
            get
            {
                // Z is dropped so the direction lies in the XY plane; both sp and ep must be
                // present, as hasDirection checks.
                Point3d ep = new Point3d(stairsData.ep.Value.X, stairsData.ep.Value.Y, 0.0);
                Point3d sp = new Point3d(stairsData.sp.Value.X, stairsData.sp.Value.Y, 0.0);
                return ep - sp;
            }
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();

            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
        private bool hasDirection()
        {
            if (stairsData == null) return false;
            if (stairsData.sp == null) return false;
            if (stairsData.ep == null) return false;
            return true;
        }
        public ObjectId DataStore
        {
            // Valid only after initDecorators has created asBlock and the join has produced its
            // reference.
            get { return asBlock.Reference.ObjectId; }
        }
        protected virtual void initDecorators()
        {
            double angle = 0.0;
            if (hasDirection())
                angle = new AngleByVector(Direction).Angle;
            else
                angle = new AngleByGeometry(data.geometry).Angle;
            // Turns the angle back by 0.125 of a full turn (45°): a direction along +X (angle 0)
            // gives a hatch angle of -π/4.
            angle = angle - (0.125 * 2 * Math.PI);
            hatchCreator.SetAngle(new AngleByRadians(angle));
            // Clearing first keeps repeated Decorate calls from stacking decorators.
            _decorators.Clear();
            Add(color);
            Add(new DeLineWeight(LineWeight.LineWeight018));
            DeHatch hatch = hatchCreator.Create();
            hatch.Add(color);
            hatch.Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(hatch);
            asBlock = new DeItemsJoinAsBlock(this, BlockName);
            asBlock.Add(new DeLayer("RenneVio_" + SymbolName));
            Add(asBlock);
            // Plain assignment replaces any earlier handler, so data.Save is the only completion
            // handler.
            asBlock.DecorationComplete = data.Save;
        }
        protected virtual string BlockName
        {
            get
            {
                return SymbolName;
            }
        }
    }
}
