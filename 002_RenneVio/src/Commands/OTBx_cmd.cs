  /*
   * Base for polygon commands whose data.Referenced must point at a building. Select and draw each
   * prompt for that building through budynek before they start, unless a reference is already set.
   * While drawing, a picked point lying inside a closed polyline that carries map data sets the
   * reference instead. BuildingAt is internal static so that OTBx_bud_cmd reuses the same search.
   */
  namespace RenneVio.Commands {
  using System;

  using Library;
  using services;
  using Decorators;
  using BDOT500;
 
  using ZwSoft.ZwCAD.Colors;
  using ZwSoft.ZwCAD.Geometry;
  using ZwSoft.ZwCAD.DatabaseServices;
  using ZwSoft.ZwCAD.EditorInput;
  using ZwSoft.ZwCAD.Runtime;
  using ZWLibrary;

  abstract class OTBx_cmd : Gis_Obiect_cmd {
    protected ReferencedProvider budynek;

    protected DeEtykieta _etykieta;
    protected FixedText _etykietaText;
    private EventHandler<ReferencedEventArgs> ReferencedBuildingFound;

    protected Gis_cmd_Entity_Switch _selectSwitch;
    protected Gis_cmd_DrawPolygon _drawSwitch;


    protected abstract DeDataOTZwB data { get; }
    protected abstract Decorator decorator { get; }

    protected OTBx_cmd() {
      // Prompts with IDS_SelectReferencedBuilding_Prompt. Its ReferencedSelected event and
      // ReferencedBuildingFound both feed onReferencedSelected.
      this.budynek = new FeatureReferencedSelector(txts.get("IDS_SelectReferencedBuilding_Prompt"), txts);
      this.budynek.ReferencedSelected += onReferencedSelected;
      this.ReferencedBuildingFound += onReferencedSelected;
    }

    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    /// <summary>
    /// Draw is built first, but select is added to _switches ahead of it.
    /// </summary>
    protected virtual void initSwitches() {
      _drawSwitch = new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts);
      _drawSwitch.PointSelected += new EventHandler<EventArgs>(onPointSelected);
      _drawSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _selectSwitch = new Gis_cmd_SelectPolygon(decorator, txts);
      _selectSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _switches.Add(_selectSwitch);
      _switches.Add(_drawSwitch);
    }

    protected void AskForBudynek(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(data.Referenced) == false) return;
      // Only a successful pick prints a confirmation. While Referenced stays empty, every switch
      // start prompts again.
      if (budynek.Initialize() == ErrorStatus.OK) {
        ZWPrinter.Print("\n" + txts.get("IDS_ReferencedBuildingAdded"));
      }
    }
    private void onReferencedSelected(object sender, ReferencedEventArgs e) {
      // Once Referenced is set, both AskForBudynek and onPointSelected return early.
      data.Referenced = e.Odniesienie;
    }

    /// <summary>
    /// While no building is referenced yet, a point picked during drawing that lies inside a
    /// building raises ReferencedBuildingFound, so AskForBudynek no longer has to ask.
    /// </summary>
    protected void onPointSelected(object sender, EventArgs e) {
      PointEventArgs pe = e as PointEventArgs;
      if (pe == null || string.IsNullOrEmpty(data.Referenced) == false) return;
      Database db = HostApplicationServices.WorkingDatabase;
      using (Transaction tr = db.TransactionManager.StartTransaction()) {
        ObjectId building = BuildingAt(pe.Point, db.CurrentSpaceId, tr);
        if (!building.IsNull)
          ReferencedBuildingFound?.Invoke(this, new ReferencedEventArgs(building, tr));
        tr.Commit();
      }
    }

    /// <summary>
    /// The first closed polyline of the space that carries map data and has the point inside
    /// (even-odd rule on its vertices), or ObjectId.Null.
    /// </summary>
    internal static ObjectId BuildingAt(Point3d point, ObjectId spaceId, Transaction tr) {
      BlockTableRecord space = tr.GetObject(spaceId, OpenMode.ForRead) as BlockTableRecord;
      foreach (ObjectId id in space) {
        Polyline p = tr.GetObject(id, OpenMode.ForRead) as Polyline;
        // Only closed polylines with at least three vertices can enclose the point; every other
        // entity is skipped.
        if (p == null || !p.Closed || p.NumberOfVertices < 3) continue;
        bool inside = false;
        // j trails i by one vertex, so the first pass tests the closing edge from the last vertex
        // back to the first.
        for (int i = 0, j = p.NumberOfVertices - 1; i < p.NumberOfVertices; j = i++) {
          Point2d a = p.GetPoint2dAt(i), b = p.GetPoint2dAt(j);
          // The first test requires the edge to straddle the point's Y, so b.Y differs from a.Y
          // and the division cannot divide by zero. Only X and Y of the point are used. Example:
          // for the square (0,0),(10,0),(10,10),(0,10) and point (5,5), the left edge crosses at x
          // 0, which is not right of 5, and the right edge crosses at x 10, which toggles inside
          // to true.
          if ((a.Y > point.Y) != (b.Y > point.Y) && point.X < (b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X)
            inside = !inside;
        }
        // Containment is tested before the map-data check, and the first match in the space's
        // iteration order is returned.
        if (inside && model.ZW_Feature.HasFeatures(id, tr)) return id;
      }
      return ObjectId.Null;
    }
  }
}
