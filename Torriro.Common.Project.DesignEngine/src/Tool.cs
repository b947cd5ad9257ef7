/*
 * Gives tools a virtual path-start token, "F0" unless overridden.
 */
namespace Torriro.Common.Project.DesignEngine
{
    public class Tool
    {
        public virtual string PathStartToken { get { return "F0"; } }
    }
}
