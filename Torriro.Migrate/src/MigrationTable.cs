/*
 * Identifies which source table a migration handles; migration constructors pass one value to
 * their base.
 */
using System.Windows.Forms;
using Torriro.Common;

namespace Torriro.Migrate
{
    public enum MigrationTable
    {
        Settings,
        Customer,
        Product,
        CutArt,
        Project,
        Nesting,
        Vendor,
        Image
    }
}
