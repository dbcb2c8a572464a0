// Stand-in for the CAD host's (AutoCAD's) runtime attributes, plug-in interface and colours: only
// the members that EvriVel calls, written from its callers.
using System;

namespace Autodesk.AutoCAD.Runtime
{
  /// <summary>
  /// Implemented by the plug-in class that the host creates on load: Initialize after loading,
  /// Terminate on shutdown.
  /// </summary>
  public interface IExtensionApplication
  {
    void Initialize();
    void Terminate();
  }

  /// <summary>
  /// Names the plug-in's IExtensionApplication class.
  /// </summary>
  [AttributeUsage(AttributeTargets.Assembly)]
  public sealed class ExtensionApplicationAttribute : Attribute
  {
    public ExtensionApplicationAttribute(Type type)
    {
      Type = type;
    }

    public Type Type { get; }
  }

  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class CommandClassAttribute : Attribute
  {
    public CommandClassAttribute(Type type)
    {
      Type = type;
    }

    public Type Type { get; }
  }

  [Flags]
  public enum CommandFlags { Modal = 0 }

  /// <summary>
  /// Marks a method as the command typed by its global name.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
  public sealed class CommandMethodAttribute : Attribute
  {
    public CommandMethodAttribute(string groupName, string globalName, CommandFlags flags)
    {
      GlobalName = globalName;
    }

    public string GlobalName { get; }
    public string LocalizedNameId { get; }
  }

  /// <summary>
  /// Marks a parameter whose object the caller has to close (dispose) itself.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class CallerMustCloseAttribute : Attribute
  {
  }
}

namespace Autodesk.AutoCAD.Colors
{
  public enum ColorMethod { ByAci }

  /// <summary>
  /// A colour given by its index in the host's colour table (1 red ... 7 white, 0 by block).
  /// </summary>
  public sealed class Color
  {
    private Color(short colorIndex)
    {
      ColorIndex = colorIndex;
    }

    public short ColorIndex { get; }

    public static Color FromColorIndex(ColorMethod colorMethod, short colorIndex)
    {
      return new Color(colorIndex);
    }
  }
}

namespace Autodesk.AutoCAD.Windows
{
  // EvriVel's commands.cs imports this namespace and calls nothing in it; this type only makes it exist.
  internal static class NamespaceMarker
  {
  }
}
