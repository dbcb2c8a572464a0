// Stand-in for the CAD host program (AutoCAD): does what it does with a plug-in and no more. It
// loads the plug-in assembly by path, creates the class named by its [assembly: ExtensionApplication],
// calls Initialize, then runs each command typed on standard input by its CommandMethod global name,
// on one instance of the command's class. Picked points are read from standard input too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Runtime;

static class Host
{
  static int Main(string[] args)
  {
    string path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine("out", "plugin", "bin", "EvriVel.dll"));
    Assembly plugin = Assembly.LoadFrom(path);
    try
    {
      ExtensionApplicationAttribute ext = (ExtensionApplicationAttribute)Attribute.GetCustomAttribute(plugin, typeof(ExtensionApplicationAttribute));
      if (ext != null)
        ((IExtensionApplication)Activator.CreateInstance(ext.Type)).Initialize();
    }
    catch (Exception ex)
    {
      Console.Error.WriteLine("Loading " + path + " failed: " + ex);
      return 1;
    }

    Dictionary<Type, object> instances = new Dictionary<Type, object>();
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      string name = line.Trim();
      if (name.Length == 0) continue;
      MethodInfo command = plugin.GetTypes().SelectMany(t => t.GetMethods())
        .FirstOrDefault(m => m.GetCustomAttributes(typeof(CommandMethodAttribute), true)
          .Any(a => string.Equals(((CommandMethodAttribute)a).GlobalName, name, StringComparison.OrdinalIgnoreCase)));
      if (command == null)
      {
        Console.WriteLine("Unknown command: \"" + name + "\"");
        continue;
      }
      try
      {
        object target = null;
        if (!command.IsStatic && !instances.TryGetValue(command.DeclaringType, out target))
          instances[command.DeclaringType] = target = Activator.CreateInstance(command.DeclaringType);
        command.Invoke(target, null);
      }
      catch (Exception ex)
      {
        Console.Error.WriteLine("Command " + name + " failed: " + ((ex as TargetInvocationException)?.InnerException ?? ex));
      }
    }
    return 0;
  }
}
