/*
 * Loads the plug-in into AutoCAD. The assembly attributes register QuabeLiaAcadAppExt as both the
 * command class and the extension application, so AutoCAD calls Initialize when the assembly
 * loads. Initialize sets the culture for localized strings and logs the host version. It then
 * rejects any host whose major version is outside 22 to 23 or differs from the one the subclass
 * reports. After that it hooks a resolver for four shared libraries and prints the load message
 * and the command names found by reflection. Log formats exceptions and shows them in a message
 * box, and Point adapts AutoCAD coordinates to the Draw2D point interface.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Acad = Autodesk.AutoCAD.ApplicationServices.Application;

[assembly: CommandClass(typeof(QuabeLiaAcadAppExt))]

[assembly: ExtensionApplication(typeof(QuabeLiaAcadAppExt))]


internal static class GlobalFuncs
{
    /// <summary>
    /// Reports the pointer size, so it tells whether the current process is 64-bit (IntPtr.Size is
    /// 8) or 32-bit (4), not the bitness of the operating system.
    /// </summary>
    internal static bool IsRunningOnWin64()
    {
        Log.LogAndPrint("IsRunningOnWin64 : IntPtr.Size = " + IntPtr.Size.ToString());
        return (IntPtr.Size == 8);
    }
}

internal static class Log
{
    /// <summary>
    /// Marked Conditional, so calls to it are removed from builds where DEBUG is not defined.
    /// </summary>
    [Conditional("DEBUG")]
    private static void DebugPrint(string pstrMessage)
    {
    }

    private static string ExMsgFormat(System.Exception ex)
    {
        // Passes the exception's type name, the name of the method that threw, the message and the
        // full text with stack trace, in that order, as arguments 0 to 3 of the localized
        // template.
        return string.Format(EvriVel.Properties.Strings.An_0_Exception_occured_in_Function_1_Details + Environment.NewLine, ex.GetType().ToString(), ex.TargetSite.Name, ex.Message, ex.ToString());
    }

    internal static void LogAndPrint(System.Exception ex)
    {
        LogAndPrint(ExMsgFormat(ex));
    }

    internal static void LogAndPrint(string message)
    {
    }

    /// <summary>
    /// Logs the exception, then blocks on a modal message box until the user dismisses it.
    /// </summary>
    internal static void ShowExceptionMessage(System.Exception ex)
    {
        LogAndPrint(ex);
        System.Windows.Forms.MessageBox.Show(ExMsgFormat(ex));
    }

    /// <summary>
    /// Shows the caller's context text above the formatted exception in one box, after logging both
    /// separately.
    /// </summary>
    internal static void ShowExceptionMessage(string message, System.Exception ex)
    {
        LogAndPrint(message);
        LogAndPrint(ex);
        System.Windows.Forms.MessageBox.Show(message + Environment.NewLine + ExMsgFormat(ex));
    }
}

public class QuabeLiaAcadAppExt : CustomQuabeLiaAcadAppExt
{
    /// <summary>
    /// The host major version this build targets; CheckVersionAndShowConflict requires AutoCAD's
    /// major version to equal it.
    /// </summary>
    const Int32 Compiled4AcadMajorVersion = 23;

    public override Int32 AssembyCompiled4AcadMajorVersion
    {
        get
        {
            return Compiled4AcadMajorVersion;
        }
    }
}

/// <summary>
/// Base for the extension application: a subclass supplies only the major version it was built for,
/// and the load-time checks and setup live here.
/// </summary>
public abstract class CustomQuabeLiaAcadAppExt : IExtensionApplication
{
    public abstract Int32 AssembyCompiled4AcadMajorVersion { get; }

    private void CheckVersionAndShowConflict()
    {
        System.Version _AcadVers = Application.Version;
        // First check: any host outside major versions 22 to 23 is rejected with a localized
        // message, for example major 24 gives 24 > 23 and throws.
        if (_AcadVers.Major < 22 | _AcadVers.Major > 23)
        {
            throw new System.Exception(string.Format(EvriVel.Properties.Strings.AssemLoadToWrongAcadVersion, "2018 - 2019 (V22.0 - V23.x)"));
        }

        //======================================================
        // !! Checking for correct Assem. vs AutoCAD Version !!
        //======================================================
        if (!_AcadVers.Major.Equals(AssembyCompiled4AcadMajorVersion))
        {
            // The second check narrows to the exact build: a host at major 22 passes the range
            // test but fails here against 23. The message names both versions and is logged, then
            // thrown.
            String sVersionError = "Assembly designed for AutoCAD Version " + AssembyCompiled4AcadMajorVersion.ToString() + ".x !" + Environment.NewLine +
               "Please use the correct version of the assembly " + Environment.NewLine +
               "for your AutoCAD version " + _AcadVers.ToString();

            Log.LogAndPrint(sVersionError);
            throw new System.Exception(sVersionError);
        }

        return;
    }
    #region IExtensionApplication Members

    /// <summary>
    /// Called by AutoCAD once when the assembly loads; any exception escaping the outer try is
    /// shown and then rethrown.
    /// </summary>
    void IExtensionApplication.Initialize()
    {
        try
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
            string asmFile = asm.Location;

            System.Version _AcadVers = Application.Version;

            // Set before any localized string is read, so the messages below and any exception
            // text use the user's interface culture.
            EvriVel.Properties.Strings.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;

            Log.LogAndPrint("AutoCAD version        : \"" + _AcadVers.ToString() + "\"");
            Log.LogAndPrint("AutoCAD major version  : \"" + _AcadVers.Major.ToString() + "\"");
            Log.LogAndPrint("AutoCAD MajorRevision  : \"" + _AcadVers.MajorRevision.ToString() + "\"");
            Log.LogAndPrint("AutoCAD minor version  : \"" + _AcadVers.Minor.ToString() + "\"");
            Log.LogAndPrint("AutoCAD MinorRevision  : \"" + _AcadVers.MinorRevision.ToString() + "\"");
            Log.LogAndPrint("AutoCAD Revision       : \"" + _AcadVers.Revision.ToString() + "\"");

            // Runs before the load message is printed and the resolver is hooked, so a wrong host
            // stops initialization before either happens.
            CheckVersionAndShowConflict();

            // The load message is written to the active document when one is open; with none open,
            // it is skipped.
            Document activeDoc = Application.DocumentManager.MdiActiveDocument;
            if (activeDoc != null)
                activeDoc.Editor.WriteMessage(Environment.NewLine + string.Format(EvriVel.Properties.Strings.DOTNET_assembly_XXX_loaded, asmFile) + " - Version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + Environment.NewLine);

            try
            {
                // Called when the runtime cannot find an assembly by itself. It serves only the
                // four listed libraries and returns null for any other name, leaving that request
                // unresolved by this handler.
                System.AppDomain.CurrentDomain.AssemblyResolve += (sender, e) => {

                    List<string> assemblyNames = new List<string>();
                    assemblyNames.Add("CatalogUI");
                    assemblyNames.Add("CatalogDB");
                    assemblyNames.Add("Draw2D");
                    assemblyNames.Add("Interface2D");

                    AssemblyName requestedName = new AssemblyName(e.Name);

                    foreach (string assemblyName in assemblyNames)
                    {
                        // Names are compared in upper case, so "draw2d" and "Draw2D" match; the
                        // version, culture and key of the request play no part.
                        if (assemblyName.ToUpper() == requestedName.Name.ToUpper())
                        {
                            FileInfo thisAssemblyFile = new FileInfo(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                            // Shared libraries are looked up in a "shared" folder beside this
                            // assembly's parent folder, for example ...\Plugin\bin\EvriVel.dll
                            // leads to ...\Plugin\shared\Draw2D.dll.
                            FileInfo assemblyFile = new FileInfo(Path.Combine(thisAssemblyFile.Directory.Parent.FullName, "shared", requestedName.Name +  ".dll"));
                            // A listed library missing from the shared folder also yields null
                            // rather than an exception.
                            if (assemblyFile.Exists)
                            {
                                return Assembly.LoadFrom(assemblyFile.FullName);
                            }
                            else
                                return null;
                        }

                    }
                        return null;
                };
            }
            catch (System.Exception ex)
            {
                Log.ShowExceptionMessage(ex);
            }

            {
                //
                // Get names of available commands
                //

                List<string> commands;

                // Walks every type of every module, resource modules included, and collects the
                // global name of each public method marked with CommandMethodAttribute, counting
                // inherited attributes.
                commands = new List<string>();
                foreach (Module _IterateMod in Assembly.GetExecutingAssembly().GetModules(true))
                {
                    foreach (Type _IterateType in _IterateMod.GetTypes())
                    {
                        // One resource manager per type, named after the type's full name; a
                        // failed lookup below is caught and ignored, so a type without resources
                        // does not stop the listing.
                        ResourceManager myResource = new ResourceManager(_IterateType.FullName, Assembly.GetExecutingAssembly());
                        myResource.IgnoreCase = true;

                        foreach (MethodInfo _IterateMethod in _IterateType.GetMethods())
                        {
                            foreach (Object _IterateCustomAttr in _IterateMethod.GetCustomAttributes(typeof(CommandMethodAttribute), true))
                            {
                                CommandMethodAttribute _CMA = _IterateCustomAttr as CommandMethodAttribute;
                                if (_CMA != null)
                                {
                                    string _CommandGlobalName = _CMA.GlobalName;
                                    string _DisplayNameId = _CMA.LocalizedNameId;
                                    if (_DisplayNameId != null)
                                    {

                                        try
                                        {
                                            myResource.GetString(_DisplayNameId);
                                        }
                                        catch
                                        {
                                        }


                                    }
                                    // The global name is added whether or not a localized name ID
                                    // exists.
                                    commands.Add(_CommandGlobalName);
                                }
                            }
                        }
                    }
                }

                {
                    string _CommandList = string.Empty;
                    foreach (String _IterateCommand in commands)
                    {
                        // Joins names with a comma and a space; when no commands are found the
                        // list stays empty and the line shows only the heading.
                        if (string.IsNullOrEmpty(_CommandList))
                        {
                            _CommandList = _IterateCommand;
                        }
                        else
                        {
                            _CommandList = _CommandList + ", " + _IterateCommand;
                        }
                    }
                    if (activeDoc != null)
                        activeDoc.Editor.WriteMessage(EvriVel.Properties.Strings.AvailableCommands + ": " + _CommandList + Environment.NewLine);
                }
            }
        }
        catch (System.Exception ex)
        {
            Log.ShowExceptionMessage(ex);
            // Rethrows after showing the error, so the exception reaches AutoCAD instead of being
            // swallowed here.
            throw;
        }
    }

    void IExtensionApplication.Terminate()
    {
    }
    #endregion
}

namespace EvriVel
{
    /// <summary>
    /// The IPoint would not be copyable in C#, so the internal class Point was implemented.
    /// </summary>
    internal class Point : Draw2D.IPoint2D, ICloneable
    {
        private double _x;
        private double _y;

        public Point(double x, double y)
        {
            this._x = x;
            this._y = y;
        }

        /// <summary>
        /// Takes only X and Y from the 3D point; Z is dropped.
        /// </summary>
        public Point(Autodesk.AutoCAD.Geometry.Point3d p)
        {
            this._x = p.X;
            this._y = p.Y;
        }

        public double x
        {
            get
            { 
                return _x; 
            }
            // The coordinates are fixed at construction; assigning through the Draw2D interface
            // throws NotSupportedException.
            set 
            {
                throw new NotSupportedException(); 
            }
        }
        public double y
        {
            get
            {
                return _y;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// MemberwiseClone copies both double fields, so the clone holds its own coordinate values.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
