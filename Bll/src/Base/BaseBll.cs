namespace Bll.Base
{
    /// <summary>
    /// Marker base of the business classes; each holds its own data-layer object.
    /// </summary>
    public abstract class BaseBll
    {
    }
}

// Namespaces that some files import without using any of their types.
namespace DBLink.SqlSugar { }
