namespace Torriro.Common.Core
{
  using System.CodeDom.Compiler;

  /// <summary>
  /// Types of Services offered by Wiz.
  /// </summary>
  public enum ServicePlanType
  {
    None = 0,
    /// <summary>
    /// Basic is 1, Essential 2 and Premier 3, following None at 0.
    /// </summary>
    Basic,
    Essential,
    Premier,
    Single,
    Ultimate,
  }
}
