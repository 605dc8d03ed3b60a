/*
 * Event data carrying a database name in a public, writable field.
 */
using System;

namespace BDOT500.ProjektMapy.GUI {
	public class DataBaseEventArgs : EventArgs {
		public string DBName;

		public DataBaseEventArgs(string DBName) {
			this.DBName = DBName;
		}
	}
}
