/*
 * A static relay for feature events: each of the three methods raises the matching static event
 * with a null sender and the given FeatureEventArgs, and does nothing when no handler is
 * subscribed.
 */
using BDOT500.DataModel;
using BDOT500.GUI.Views;
using System;

namespace BDOT500.GUI
{
	public static class FeatureEditService
	{
		#region Events
		public static event EventHandler<FeatureEventArgs> FeatureUpdated;

		public static event EventHandler<FeatureEventArgs> AskForLinked;
		public static event EventHandler<FeatureEventArgs> AskForDirection;
		#endregion

		#region Methods
		public static void RaiseFeatureUpdated(FeatureEventArgs args)
		{
			FeatureUpdated?.Invoke(null, args);
		}
		public static void AskForLinkedClicked(FeatureEventArgs args)
		{
			AskForLinked?.Invoke(null, args);
		}
		public static void AskForDirectionClicked(FeatureEventArgs args)
		{
			AskForDirection?.Invoke(null, args);
		}
		#endregion

	}
}
