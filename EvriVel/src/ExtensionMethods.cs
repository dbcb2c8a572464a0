/*
 * Adds zoom helpers to the AutoCAD editor. ZoomExtents picks drawn extents or, for an empty
 * drawing, the limits of the current space. Zoom then converts that box into display coordinates
 * and fits the current view to it.
 */
using System;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace EvriVel
{
  public static class ExtensionMethods
  {
    /// <summary>
    /// Fits the current view to a box given in world coordinates by converting it to display
    /// coordinates and setting the view's size and center from the result.
    /// </summary>
    public static void Zoom(this Editor ed, Extents3d ext)
    {
      if (ed == null)
      {
        throw new ArgumentNullException("ed");            
      }
      using (ViewTableRecord view = ed.GetCurrentView())
      {
        // This product maps display coordinates to world coordinates, despite the variable name.
        // The inverse below turns it into world-to-display.
        Matrix3d WCStoDCS =
          Matrix3d.Rotation(-view.ViewTwist, view.ViewDirection, view.Target) *
          Matrix3d.Displacement(view.Target - new Point3d(0, 0, 0)) *
          Matrix3d.PlaneToWorld(view.ViewDirection);

        WCStoDCS = WCStoDCS.Inverse();
        ext.TransformBy(WCStoDCS);
        view.Width = (ext.MaxPoint.X - ext.MinPoint.X);
        view.Height = (ext.MaxPoint.Y - ext.MinPoint.Y);
        view.CenterPoint = new Point2d(
            (ext.MaxPoint.X + ext.MinPoint.X) / 2.0,
            (ext.MaxPoint.Y + ext.MinPoint.Y) / 2.0);
        ed.SetCurrentView(view);
      }
    }

    /// <summary>
    /// CVPORT 1 means paper space is current, so paper extents and limits are used there and model
    /// ones otherwise. When min X is not below max X, as in an empty space, the limits are used
    /// instead, flattened to Z 0.
    /// </summary>
    public static void ZoomExtents(this Editor ed)
    {
      if (ed == null)
      {
        throw new ArgumentNullException("ed");
      }
      Database db = ed.Document.Database;
      if ((short)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("cvport") == 1)
      {
        if (db.Pextmin.X < db.Pextmax.X)
        {
          ed.Zoom(new Extents3d(db.Pextmin, db.Pextmax));
        }
        else
        {
          Point3d Limmin = new Point3d(db.Plimmin.X, db.Plimmin.Y, 0);
          Point3d Limmax = new Point3d(db.Plimmax.X, db.Plimmax.Y, 0);
          Extents3d ext = new Extents3d(Limmin, Limmax);
          ed.Zoom(ext);
        }
      }
      else
      {
        if (db.Extmin.X < db.Extmax.X)
        {
          ed.Zoom(new Extents3d(db.Extmin, db.Extmax));
        }
        else
        {
          Point3d Limmin = new Point3d(db.Limmin.X, db.Limmin.Y, 0);
          Point3d Limmax = new Point3d(db.Limmax.X, db.Limmax.Y, 0);
          Extents3d ext = new Extents3d(Limmin, Limmax);
          ed.Zoom(ext);
        }
      }
    }
  }
}
