/*
 * Acts as a modal property-grid editor that opens no dialog. It raises the static SelectReferenced
 * event with the edited wrapper and its Pair, then returns the wrapper's BlokZBudynkiem.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace BDOT500.GUI.Views {
	public class BlokZBudynkiemEditor:UITypeEditor {
		public static EventHandler<EventArgs> SelectReferenced;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,object value){
			IWindowsFormsEditorService svc = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

			// Without an editor service, or for any other instance type, the base editor behaviour
			// applies.
			if (svc != null)
				if (context.Instance is OT_BlokBudynkuWrapper instance) {
					SelectReferenced?.Invoke(instance, new FeatureEventArgs(instance.Pair));
					return instance.BlokZBudynkiem;
				}
			return base.EditValue(context, provider, value);
		}
	}
}
