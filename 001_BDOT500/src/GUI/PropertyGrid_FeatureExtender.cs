/*
 * Shows a set of features in a PropertyGrid and forwards edit events to the static delegates
 * FeatureUpdated and SelectReferenced, which callers assign; AskForDirection is not forwarded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.GUI.Views;

namespace BDOT500.GUI
{
	public static class PropertyGrid_FeatureExtender
	{
		public static EventHandler<FeatureEventArgs> FeatureUpdated;
		public static EventHandler<FeatureEventArgs> SelectReferenced;
		public static void Display(this PropertyGrid grid, Dictionary<string, FeatureBase> features)
		{
			// Tag keeps this grid's handlers, FeatureUpdated at index 0 and AskForLinked at index
			// 1. Unsubscribing them first stops repeated Display calls from stacking forwarders. A
			// Tag of any other type removes nothing.
			if (grid.Tag is List<EventHandler<FeatureEventArgs>> existing)
			{
				FeatureEditService.FeatureUpdated -= existing[0];
				FeatureEditService.AskForLinked -= existing[1];
			}
			EventHandler<FeatureEventArgs> gridFeatureUpdatedEvent = (sender, e) =>
				{
					FeatureUpdated?.Invoke(null, e);
				};
			EventHandler<FeatureEventArgs> gridSelectReferencedEvent = (sender, e) =>
			{
				SelectReferenced?.Invoke(null, e);
			};
			grid.SelectedObject = new FeatureListAdapter(features);
			FeatureEditService.FeatureUpdated += gridFeatureUpdatedEvent;
			FeatureEditService.AskForLinked += gridSelectReferencedEvent;
			List<EventHandler<FeatureEventArgs>> list = new List<EventHandler<FeatureEventArgs>>
			{
				gridFeatureUpdatedEvent,
				gridSelectReferencedEvent
			};
			grid.Tag = list;
		}
		public static List<FeatureBase> GetFeatures(this PropertyGrid grid)
		{
			return null;
		}
	}
}
