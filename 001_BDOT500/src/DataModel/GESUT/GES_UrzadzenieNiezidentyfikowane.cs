/*
 * Adds no fields: geometry and validity come from the base, and this geometry-only constructor
 * leaves ksztaltUrzadzenia null.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT;

public class GES_UrzadzenieNiezidentyfikowane : GES_UrzadzenieZwiazaneZPrzewodami
{
	public GES_UrzadzenieNiezidentyfikowane()
	{
	}

	public GES_UrzadzenieNiezidentyfikowane(GeometryBase geom)
	{
		geometria = geom;
	}
}
