/*
 * Connects the drawing renderer to AutoCAD. It lends a fresh adapter to the base class for one
 * insert or one export, and clears it afterwards. Insert hides the parent window while the user
 * picks a point. Export first checks the target directory. Exceptions in either path are shown to
 * the user, not passed on.
 */
using System;
using System.IO;
using System.Windows;
using Draw2D;
using Interface2D;

namespace EvriVel
{
  class AutoCadRenderer : Renderer
  {
    private Window ui;

    public AutoCadRenderer(Window parent)
      : base(null)
    {
      ui = parent;
    }

    /// <summary>
    /// The window is hidden so the user can pick in AutoCAD. The adapter is only set while
    /// base.Draw runs. It is shown again only when the configuration asks, including after an
    /// error.
    /// </summary>
    public override void Draw(IPartEntry part, IConfiguration configuration)
    {
      ui.Hide();
      try
      {
        using (AutoCadAdapter acad = new AutoCadAdapter())
        {
          acad.PickInsertionPoint(part.PartNumber);
          adapter = acad;
          base.Draw(part, configuration);
          adapter = null;
        }
      }
      catch (Exception ex)
      {
        Log.ShowExceptionMessage(ex);
      }
      if (configuration.ShowWindowAfterInsert)
      {
        ui.Show();
      }
    }

    /// <summary>
    /// Returns before any AutoCAD document is locked if the export directory is unusable.
    /// </summary>
    public override void Export(IExportProductGroups exports, IConfiguration configuration)
    {
      if (!CheckExportDirectory(configuration.ExportDirectory))
      {
        return;
      }
      try
      {
        using (AutoCadAdapter acad = new AutoCadAdapter())
        {
          adapter = acad;
          base.Export(exports, configuration);
          adapter = null;
        }
      }
      catch (Exception ex)
      {
        Log.ShowExceptionMessage(ex);
      }
    }

    /// <summary>
    /// Shows a warning and returns false when the path is null, empty or does not exist.
    /// </summary>
    private bool CheckExportDirectory(string directory)
    {
      if (string.IsNullOrEmpty(directory))
      {
        MessageBox.Show("Export directory not specified!", "Export", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return false;
      }
      DirectoryInfo di = new DirectoryInfo(directory);
      if (!di.Exists)
      {
        MessageBox.Show(string.Format("Export directory \"{0}\" doesn't exists!", directory), "Export", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        return false;
      }
      return true;
    }
  }
}
