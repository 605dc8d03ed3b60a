/*
 * Carries the feature, its drawer and the resulting status to draw event handlers. The drawer is
 * null when none could be created or when drawing threw.
 */
using System;
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class DrawFeatureEventArgs : EventArgs
    {
        public FeatureBase feature;
        public FeatureDrawer drawer;

        public ErrorStatus es;

        public DrawFeatureEventArgs(FeatureBase feature, FeatureDrawer drawer, ErrorStatus es)
        {
            this.drawer = drawer;
            this.es = es;
            this.feature = feature;
        }
        
    }
}
