using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace DRARARO_Utils.GridEx
{
    /// <summary>
    /// The program's grid control; it adds nothing to the grid that the forms use.
    /// </summary>
    public class GridControlEx : GridControl
    {
    }

    /// <summary>
    /// The program's grid view; it adds nothing to the view that the forms use.
    /// </summary>
    public class GridViewEx : GridView
    {
    }
}
