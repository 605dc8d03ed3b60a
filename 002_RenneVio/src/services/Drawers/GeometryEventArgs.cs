/*
 * Carries a drawn geometry, the entities created for it and the open transaction to GeometryDrawn
 * handlers. The list constructor keeps the caller's list itself, so handlers work on those same
 * entities.
 */
using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel.Geometry;

namespace RenneVio.services.Drawers
{
    public class GeometryEventArgs : EventArgs
    {
        public List<Entity> entities;
        public Transaction tr;
        public GeometryBase geometry;

        public GeometryEventArgs(GeometryBase g, Entity e, ref Transaction t)
        {
            geometry = g;
            entities = new List<Entity>() { e };
            tr = t;
        }

        public GeometryEventArgs(GeometryBase g, List<Entity> entities, ref Transaction t)
        {
            geometry = g;
            this.entities = entities;
            tr = t;
        }

    }
}
