/*
 * Wraps one GeometryBase reference; the parameterless constructor leaves it null.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel {
	public class Geometry_Container {
		public GeometryBase geometry;

		public Geometry_Container() { }
		public Geometry_Container(GeometryBase geometry) {
			this.geometry = geometry;
		}
	}
}
