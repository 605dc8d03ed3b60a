using System.Windows.Forms;
using ZWLibrary.UserInput;
using RenneVio.services;

namespace RenneVio.UI.Reactors
{
	/// <summary>
	/// Asks the user ("Czy usunąć powiązane obiekty?").
	/// The user's answer is cached for the lifetime of this instance so repeated
	/// calls don't pop a dialog each time.
	/// </summary>
	class UserEraseConfirmator : IEraseConfirmator
	{
		/// <summary>
		/// Null until the first question; after that the stored answer is reused for this instance.
		/// </summary>
		bool? _eraseConfirmed;

		public bool Confirmed()
		{
			if (_eraseConfirmed.HasValue)
				return _eraseConfirmed.Value;

			ZWLibrary.UserInput.YesNoSelector_ByCommand ys = new ZWLibrary.UserInput.YesNoSelector_ByCommand("Czy usunąć powiązane obiekty?", "Tak", "Nie", "Tak");
			DialogResult dr = ys.Ask();
			// Any result other than Yes, including a closed dialog, counts as No and is cached.
			_eraseConfirmed = dr == DialogResult.Yes;
			return _eraseConfirmed.Value;
		}
	}
}
