/*
 * Holds one GES_ObiektGESUT record with a device kind, three optional integer sizes, a geometry
 * and a list of GES_RodzajSieci values, and is valid only when the base checks pass and a geometry
 * is set.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT;

public class GES_UrzadzeniaTowarzyszaceLiniowe : GES_ObiektGESUT, IGeometrable
{
	public GES_RodzUrzadzTowLiniowe rodzajUrzadzenia;

	public int? srednica;

	public int? wymiarPoziomy;

	public int? wymiarPionowy;

	public GeometryBase geometria { get; set; }

	/// <summary>
	/// Starts as an empty list; the three-argument constructor replaces it with the caller's list,
	/// so passing null leaves it null.
	/// </summary>
	public List<GES_RodzajSieci> rodzajSieci = new List<GES_RodzajSieci>();

	public GES_UrzadzeniaTowarzyszaceLiniowe()
	{
	}

	public GES_UrzadzeniaTowarzyszaceLiniowe(GeometryBase geometria, GES_RodzUrzadzTowLiniowe rodzajUrzadzenia, List<GES_RodzajSieci> rodzajSieci)
	{
		this.geometria = geometria;
		this.rodzajUrzadzenia = rodzajUrzadzenia;
		this.rodzajSieci = rodzajSieci;
	}

	/// <summary>
	/// Leaves rodzajSieci as the empty list and all three sizes null.
	/// </summary>
	public GES_UrzadzeniaTowarzyszaceLiniowe(GES_RodzUrzadzTowLiniowe rodzajUrzadzenia, GeometryBase geom)
	{
		this.rodzajUrzadzenia = rodzajUrzadzenia;
		geometria = geom;
	}

	/// <summary>
	/// The sizes and network kinds are not checked here.
	/// </summary>
	public override bool isValid()
	{
		if (!base.isValid())
		{
			return false;
		}
		if (geometria == null)
		{
			return false;
		}
		return true;
	}
}
