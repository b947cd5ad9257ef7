using System;
using System.Collections;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace Torriro.Common.Core
{
  #region delegates
  public delegate void BarcodeEventHandler(object sender, BarcodeEventArgs e);
  #endregion

  #region interfaces

  /// <summary>
  /// An interface that defines how a "TYPE" containing class defines its instances.
  /// Defines the special Type properties (like Name; FullName; GuidString;) and
  /// the Hierarchical Navigation methods.
  /// </summary>
  [GeneratedCode("Torriro.GenerateTypes", "2.0.0.0")]
  public interface MasterType
  {
    /// <summary>
    /// The Type instance name used in contexts such as tool tips, exception displays, etc.
    /// </summary>
    string Name { get; }
    /// <summary>
    /// The Type's fully qualified name.  Used to both identify the Type and to fabricate an instance.
    /// </summary>
    /// <remarks>
    /// Useful as a button of drop-down label; NCompass uses it for management of sub-panels in UI pages.
    /// </remarks>
    string FullName { get; }
    /// <summary>
    /// String representing the Type's Guid.
    /// </summary>
    string GuidString { get; }
    /// <summary>
    /// The individual Type's unique identification.
    /// </summary>
    Guid Guid { get; }
    /// <summary>
    /// Sort ordinal.  Use this when you are ordering options, such as cut modes, tool for generation,
    /// inserts for generation, etc.  No one else.
    /// </summary>
    long Ordinal { get; }
    /// <summary>
    /// NOT USED RIGHT NOW.  Supports any MasterType derived instance to "know" what the parent is.
    /// </summary>
    Guid ParentID { get; }
    /// <summary>
    /// NOT USED RIGHT NOW.  Implementation of Parent.
    /// </summary>
    MasterType Parent { get; }
    /// <summary>
    /// String resource identifier.  Use this to label UI elements.
    /// </summary>
    string ResourceID { get; }

    /// <summary>
    /// Implementation of a polymorphic boolean.  Returns true if the passed in type (t: A dotNET system type, such as: typeof(System.XmlGenerator))
    /// is of the same type as the instance calling it.
    /// </summary>
    bool IsA(System.Type t);
    /// <summary>
    /// Returns an arraylist containing all other types who have the same parent guid as this one.
    /// </summary>
    ArrayList Leaves { get; }
    /// <summary>
    /// Non-functional for now.
    /// </summary>
    ArrayList Children { get; }
  }


  #endregion
}
