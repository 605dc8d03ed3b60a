/*
 * Base device record pairing an optional shape with a geometry; subclasses such as
 * GES_UrzadzenieNiezidentyfikowane reuse its geometry property and its isValid check.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.GESUT;

public class GES_UrzadzenieZwiazaneZPrzewodami : GES_ObiektGESUT, IGeometrable
{
	/// <summary>
	/// Null means no shape is set; only the two-argument constructor assigns one.
	/// </summary>
	public GES_KsztaltUrzadz? ksztaltUrzadzenia;

	public GeometryBase geometria { get; set; }

	public GES_UrzadzenieZwiazaneZPrzewodami()
	{
		geometria = null;
		ksztaltUrzadzenia = null;
	}

	public GES_UrzadzenieZwiazaneZPrzewodami(GeometryBase geometria, GES_KsztaltUrzadz ksztaltUrzadzenia)
	{
		this.geometria = geometria;
		this.ksztaltUrzadzenia = ksztaltUrzadzenia;
	}

	/// <summary>
	/// A null shape still passes; only a missing geometry or failed base checks make this false.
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
