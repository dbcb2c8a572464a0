/*
 * Provides the QUABELIA command, which opens the catalog window. On the first call it builds one
 * data source, shares it with the Draw2D part factory singleton, then creates the window and an
 * AutoCAD renderer. The window's draw and export events are connected to that renderer. During an
 * export, a progress window owned by the catalog window receives the renderer's progress events,
 * and these are disconnected again when the export finishes. Closing the window only hides it, so
 * later calls show the same instance.
 */
using System.Reflection;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Draw2D;
using Autodesk.AutoCAD.Windows;
using Application = Autodesk.AutoCAD.ApplicationServices.Application;
using System.Windows.Data;
using System.Windows;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvriVel
{
    public class Commands
    {
        const string CMD_QUABELIA = "QUABELIA";
        const string CADAPP_PLUGIN_NAME = "AutoCAD";
        const string REGISTERED_DEVELOPER_SYMBOL = "TALSANO";

        /// <summary>
        /// Created once per Commands instance and then kept, so repeated runs reuse the same data
        /// source.
        /// </summary>
        Interface2D.IDataSource dataSource;
        CatalogUI.CatalogWindow ui;
        CatalogUI.Windows.ExportProgress progress;


        AutoCadRenderer renderer;
        public Commands()
        {
            Log.LogAndPrint("Method '" + MethodBase.GetCurrentMethod().Name + "' called");
        }

        protected void CreateQuabeLiaApp()
        {
            Log.LogAndPrint("Method Commands.CreateQuabeLiaApp called");
            try
            {
                // The factory singleton and the window receive the same instance; it must be set
                // here before CreateUI reads dataSource.
                if (dataSource == null)
                {
                    dataSource = new DataSourceProvider();
                    Draw2D.DRALAVIKPartFactory.Instance.DbDataSource = this.dataSource;
                }

                CreateUI();
            }
            catch (System.Exception ex)
            {
                // Errors are shown but not rethrown, so RunQuabeLiaCmd still goes on to call
                // RunUI.
                Log.ShowExceptionMessage(ex);
            }
        }

        protected void CreateUI()
        {
            // Builds and wires the window only once; the renderer is created together with the
            // window.
            if (ui == null)
            {
                ui = new CatalogUI.CatalogWindow();
                renderer = new AutoCadRenderer(ui);
                renderer.ExportStarted += new EventHandler(ExportStarted);
                renderer.ExportFinished += new EventHandler(ExportFinished);

                ui.DataSource = this.dataSource;
                ui.DrawPart += new CatalogUI.CatalogWindow.DrawPartEventHandler(renderer.Draw);
                ui.Export += new CatalogUI.CatalogWindow.ExportEventHandler(renderer.Export);

                ui.Closing += UI_Closing;
                ui.Closed += UI_Closed;
            }
        }

        public void ExportStarted(object sender, EventArgs e)
        {
            // A new progress window is made for each export and set as owned by the catalog
            // window.
            progress = new CatalogUI.Windows.ExportProgress();
            progress.Owner = ui;
            renderer.ProgressGroups += new Draw2D.Renderer.ProgressGroupsEventHandler(progress.ProgressGroups);
            renderer.ProgressProducts += new Draw2D.Renderer.ProgressProductsEventHandler(progress.ProgressProducts);
            renderer.ProgressParts += new Draw2D.Renderer.ProgressPartsEventHandler(progress.ProgressParts);
            renderer.ProgressAllParts += new Draw2D.Renderer.ProgressAllPartsEventHandler(progress.ProgressAllParts);
            progress.Show();
        }

        public void ExportFinished(object sender, EventArgs e)
        {
            // Removal with new delegate objects works because delegates compare equal by target
            // and method. This handler relies on ExportStarted having set progress first.
            renderer.ProgressGroups -= new Draw2D.Renderer.ProgressGroupsEventHandler(progress.ProgressGroups);
            renderer.ProgressProducts -= new Draw2D.Renderer.ProgressProductsEventHandler(progress.ProgressProducts);
            renderer.ProgressParts -= new Draw2D.Renderer.ProgressPartsEventHandler(progress.ProgressParts);
            renderer.ProgressAllParts -= new Draw2D.Renderer.ProgressAllPartsEventHandler(progress.ProgressAllParts);

            progress.Hide();
            // Cleared so the next ExportStarted builds a fresh window.
            progress = null;
        }



        protected void RunUI()
        {
            if (ui == null)
            {
                CreateUI();
            }
            // Activate brings the window to the front when it was only hidden.
            ui.Show();
            ui.Activate();
        }

        void UI_Closing(object sender, CancelEventArgs e)
        {
            ui.Hide();
            // Cancelling the close keeps the window alive, so the next run reuses it with its
            // state.
            e.Cancel = true;
        }

        void UI_Closed(object sender, EventArgs e)
        {
            // If the window does close, the field is cleared so RunUI builds a new one.
            ui = null; 
        }

        /// <summary>
        /// The command is registered under the developer group symbol with the global name QUABELIA,
        /// and it is modal, so it cannot run while another command is active.
        /// </summary>
        [CommandMethod(REGISTERED_DEVELOPER_SYMBOL, CMD_QUABELIA, CommandFlags.Modal)]
        public void RunQuabeLiaCmd()
        {
            Log.LogAndPrint("Method Commands.RunQuabeLiaCmd called");
            try
            {
                Log.LogAndPrint(MethodBase.GetCurrentMethod().Name + ": Before CreateQuabeLiaApp ");

                this.CreateQuabeLiaApp();

                RunUI();
            }
            catch (System.Exception ex)
            {
                // Any error is shown to the user instead of propagating to AutoCAD.
                Log.ShowExceptionMessage(ex);
            }
        }
    }
}
