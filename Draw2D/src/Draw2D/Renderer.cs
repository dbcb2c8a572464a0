/*
 * Builds a part through the part factory and draws it into an ICadApplication adapter, either once
 * for display or in a batch export to files. Both paths copy the line-style settings from an
 * IConfiguration into the adapter. Both fill a CreateParameter from the part number and feature
 * values, then go through Draw(ICreateParameter, bool), which stores the created part in a field.
 * Redraw and ExportOnePart read that field, so they see the part from the latest Draw. Export
 * walks through groups, products and parts, reports progress through events, and stops when a
 * progress handler sets Cancel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Interface2D;
using uPartInterfaces;
using uTypes;

namespace Draw2D
{
  public class Renderer
  {
    #region Protected Attributes
    protected ICadApplication adapter;
    /// <summary>
    /// The last part created by Draw(ICreateParameter, bool). It is null when the factory returned
    /// none, and Redraw draws it again.
    /// </summary>
    protected IPart part;
    #endregion

    #region Private Attributes
    /// <summary>
    /// Shared with ProgressAllParts handlers, which set Cancel to stop the export loops.
    /// </summary>
    private CancelEventArgs progessArgs;
    #endregion

    #region Constructor
    public Renderer(ICadApplication cadApp)
    {
      adapter = cadApp;
    }
    #endregion

    #region Public Methodes
    /// <summary>
    /// The first feature's Value goes to Parameter1 and the second's to Parameter2; a missing
    /// feature leaves its parameter at 0.
    /// </summary>
    public virtual void Draw(IPartEntry Part, IConfiguration configuration)
    {
      adapter.UseLayer = configuration.UseLayer;
      adapter.Partline = configuration.Partline;
      adapter.Centerline = configuration.Centerline;
      adapter.Helpline = configuration.Helpline;

      CreateParameter cp = new CreateParameter() { TypeNo = Part.PartNumber, View = configuration.View, Angle = configuration.Angle };
      if (0 < Part.Features.Count)
        cp.Parameter1 = Part.Features[0].Value;
      if (1 < Part.Features.Count)
        cp.Parameter2 = Part.Features[1].Value;
      Draw(cp, configuration.ShowPointNames);
    }

    public virtual void Draw(ICreateParameter Parameter, bool ShowPointNames)
    {
      // Replaces the stored part on every call, even when the factory returns null.
      part = DRALAVIKPartFactory.Instance.CreatePart(Parameter);
      if (part != null)  part.ShowMarkPoints = ShowPointNames;
      Draw(adapter);
    }
    
    public virtual void Redraw()
    {
      Draw(adapter);
    }
    #endregion

    #region Protected Methodes
    /// <summary>
    /// StartDraw runs even when there is no drawable part, so the canvas adapter still clears.
    /// EndDraw runs only after a part has drawn.
    /// </summary>
    protected void Draw(ICadApplication adapter)
    {
      adapter.StartDraw();

      if ((null != part) && (part is IDraw))
      {
        (part as IDraw).Draw(adapter);

        adapter.EndDraw();
      }
    }

    #endregion

    #region Events
    public event EventHandler ExportStarted;
    public event EventHandler ExportFinished;
    public event ProgressGroupsEventHandler ProgressGroups;
    public event ProgressProductsEventHandler ProgressProducts;
    public event ProgressPartsEventHandler ProgressParts;
    public event ProgressAllPartsEventHandler ProgressAllParts;

    public delegate void ProgressGroupsEventHandler(int Count, int Index, int Current);
    public delegate void ProgressProductsEventHandler(int Count, int Index, string Current);
    public delegate void ProgressPartsEventHandler(int Count, int Index, string Current);
    public delegate void ProgressAllPartsEventHandler(int Count, int Index, string Current, CancelEventArgs e);

    #endregion

    public virtual void Export(IExportProductGroups exports, IConfiguration configuration)
    {
      // Returns without doing anything for adapters that have no file output. An empty
      // ExportDirectory throws before ExportStarted is raised.
      if (!(adapter is IDrawFile)) return;
      if (string.IsNullOrEmpty(configuration.ExportDirectory))
        throw new Exception("Export directory not specified!");

      ExportStarted?.Invoke(this, EventArgs.Empty);
      try
      {
        adapter.UseLayer = configuration.UseLayer;
        adapter.Partline = configuration.Partline;
        adapter.Centerline = configuration.Centerline;
        adapter.Helpline = configuration.Helpline;

        // A new CancelEventArgs is made for each export, so a cancel from an earlier run does not
        // carry over.
        progessArgs = new CancelEventArgs() {  Cancel = false };

        // Counts the parts across all groups and products; this total is reported as Count to
        // ProgressAllParts.
        int Count = (from g in exports 
                     from p in g.Value 
                     from e in p.Value 
                     where true
                     select e).Count();


        int AllPartsIndex = 0;
        int GroupIndex = 0;

        foreach (var group in exports)
        {
          // Cancel is checked before each group, product and part. When a handler sets it during
          // ProgressAllParts, that part's drawings are still exported before the loops stop.
          if (progessArgs.Cancel) break;
          GroupIndex++;
          // The group key is passed as the int Current.
          ProgressGroups?.Invoke(exports.Count, GroupIndex, group.Key);
          int ProductIndex = 0;
          foreach (var product in group.Value)
          {
            if (progessArgs.Cancel) break;
            ProductIndex++;
            ProgressProducts?.Invoke(group.Value.Count, ProductIndex, product.Key);
            int PartIndex = 0;
            foreach (var part in product.Value)
            {
              if (progessArgs.Cancel) break;

              PartIndex++;
              AllPartsIndex++;
              ProgressParts?.Invoke(product.Value.Count, PartIndex, part.PartNumber);
              ProgressAllParts?.Invoke(Count, AllPartsIndex, part.PartNumber, progessArgs);
              CreateParameter cp = new CreateParameter() { TypeNo = part.PartNumber, Angle = configuration.Angle };
              
              if (1 < part.Features.Count)
                cp.Parameter2 = part.Features[1].Value;
              // A part with features is exported six times: Front and Side views at the first
              // feature's Min, midpoint and Max. Example: Min 10 and Max 30 give drawings at 10,
              // 20 and 30.
              if (0 < part.Features.Count)
              {
                cp.Parameter1 = part.Features[0].Min;
                cp.View = Views.Front;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);
                cp.View = Views.Side;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);

                // The midpoint is written back into the feature's Value, so the entry keeps that
                // value after the export.
                part.Features[0].Value = (part.Features[0].Min + part.Features[0].Max) / 2;
                cp.Parameter1 = part.Features[0].Value;
                cp.View = Views.Front;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);
                cp.View = Views.Side;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);

                cp.Parameter1 = part.Features[0].Max;
                cp.View = Views.Front;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);
                cp.View = Views.Side;
                ExportOnePart(cp, part.Features[0].Unit, configuration.ExportDirectory, configuration.ShowPointNames);
              }
              else
              {
                // With no features no unit is passed, so the two file names get no feature suffix.
                cp.View = Views.Front;
                ExportOnePart(cp, string.Empty, configuration.ExportDirectory, configuration.ShowPointNames);
                cp.View = Views.Side;
                ExportOnePart(cp, string.Empty, configuration.ExportDirectory, configuration.ShowPointNames);
              }
            }
          }
        }   
      }
      catch
      {
        // ExportFinished is also raised on failure, before the exception is rethrown, so listeners
        // see an end to the export either way.
        ExportFinished?.Invoke(this, EventArgs.Empty);
        throw;
      }
      ExportFinished?.Invoke(this, EventArgs.Empty);
    }


    protected virtual void ExportOnePart(CreateParameter Parameter, string Unit, string ExportDirectory, bool ShowPointNames)
    {
      // Each drawing gets a new document. If the factory produced no part, the window is closed
      // without saving.
      IDrawFile dwg = adapter as IDrawFile;
      if (null != dwg)
      {
        string feature = string.Empty;
        if (!string.IsNullOrEmpty(Unit))
          feature = string.Format(@"-{0}{1}", Unit, Parameter.Parameter1);
        dwg.NewDrawing();
        Draw(Parameter, ShowPointNames);
        if (null == part)
        {
          dwg.CloseWindow();
          return;
        }
        dwg.ZoomExtents();
        // Uses the part's class name as the subfolder.
        string prefix = part.GetType().Name.Replace(@"TTyp", @"Typ");
        // Replace turns every TTyp in the class name into Typ. Example: class TTyp11, TypeNo X,
        // Front view and suffix -M20 give X-Front-M20, a dot and FileExtension, saved in the Typ11
        // subfolder of ExportDirectory.
        string name = string.Format(@"{1}-{2}{3}.{4}", prefix, Parameter.TypeNo, Parameter.View == Views.Front ? "Front" : "Side", feature, dwg.FileExtension);
        dwg.SaveDrawingAs(System.IO.Path.Combine(ExportDirectory, prefix, name));
        dwg.CloseWindow();
      }
    }
  }
}
