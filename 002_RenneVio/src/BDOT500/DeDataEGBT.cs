/*
 * Passes the code "EGBT" to DeDataEG_ObiektZwiazany and adds nothing else.
 */
namespace RenneVio.BDOT500
{
	internal class DeDataEGBT : DeDataEG_ObiektZwiazany {
		#region Constructors (1) 

		public DeDataEGBT() : base("EGBT") {}

		#endregion Constructors 
	}
}
