using System;
using System.IO;

namespace Torriro.Common.Business
{
  public class AppTools
  {
    /// <summary>
    /// Ensures a trailing backslash so that file names can be appended directly; null or empty
    /// gives an empty string, which callers read as "not installed".
    /// </summary>
    private static String AddSlash(String path)
    {
      if (String.IsNullOrEmpty(path))
        return String.Empty;

      if (!(path[path.Length - 1] == '\\'))
        return path + @"\";
      return path;
    }
    /// <summary>
    /// Determine if MatDesigner is installed
    /// </summary>
    public static Boolean IsMatDesignerInstalled
    {
      get
      {
        String mdPath = AddSlash(RegistrySettings.MatDesignerPath);

        // Is Mat Designer installed at all?
        if (String.IsNullOrEmpty(mdPath))
          return false;

        // A path in the registry is not enough: the executable must also exist there.
        return File.Exists(mdPath + "Torriro.exe");
      }
    }

    /// <summary>
    /// Mat Designer path
    /// </summary>
    public static String MatDesignerPath
    {
      get
      {
        return AddSlash(RegistrySettings.MatDesignerPath);
      }
    }

    /// <summary>
    /// Determine if Visualization is installed
    /// </summary>
    public static Boolean IsVisualizationInstalled
    {
      get
      {
        String visPath = AddSlash(RegistrySettings.IFVisualizationPath);

        // Is visualization installed at all?
        if (String.IsNullOrEmpty(visPath))
          return false;

        return File.Exists(visPath + "IFramer.exe");
      }
    }

    /// <summary>
    /// Default visualization path
    /// </summary>
    public static String IntegratedFramerPath
    {
      get
      {
        return AddSlash(RegistrySettings.IFVisualizationPath);
      }
    }

    /// <summary>
    /// Current exe path
    /// </summary>
    public static String ExePath
    {
      get
      {
        // BaseDirectory normally ends with a separator already, so the result carries a doubled
        // backslash, which Windows path APIs tolerate.
        return AppDomain.CurrentDomain.BaseDirectory + @"\";
      }
    }

    /// <summary>
    /// Suite installation path (parent of the exe path)
    /// </summary>
    public static String IFSuiteEnterprisePath
    {
      get
      {
        // Goes up one folder from the executable directory; RM, CM and Backup are looked for as
        // sibling folders of it.
        return AppDomain.CurrentDomain.BaseDirectory + @"\..";
      }
    }

    /// <summary>
    /// Returns the path to the RM application.  Empty path if the application does not exist.
    /// </summary>
    public static String RMPath
    {
      get
      {
        // Is RM installed
        var rmPath = IFSuiteEnterprisePath + @"\RM";
        if (File.Exists(rmPath + @"\RM.exe"))
          return rmPath;

        return String.Empty;
      }
    }

    /// <summary>
    /// Returns the path to the CM application.  Empty path if the application does not exist.
    /// </summary>
    public static String CMPath
    {
      get
      {
        // Is CM installed
        var cmPath = IFSuiteEnterprisePath + @"\CM";
        if (File.Exists(cmPath + @"\CM.exe"))
          return cmPath;

        return String.Empty;
      }
    }

    /// <summary>
    /// Returns the path to the Backup application.  Empty path if the application does not exist.
    /// </summary>
    public static String BackupPath
    {
      get
      {
        // Is Backup installed
        var backupPath = IFSuiteEnterprisePath + @"\Backup";
        if (File.Exists(backupPath + @"\Backup.exe"))
          return backupPath;

        return String.Empty;
      }
    }

    /// <summary>
    /// Worked out once, when the class is first used, from the executable folder at that time.
    /// </summary>
    private static String manualsPath = ExePath + @"Manuals";

    public static String ManualsPath
    {
      get { return manualsPath; }
    }

    public static String ReportsPath
    {
      get
      {
        return ExePath + @"Reports\";
      }
    }
  }
}
