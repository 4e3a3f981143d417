namespace SharedControls
{
    /// <summary>
    /// An item shown as one row of a DataListGrid.
    /// </summary>
    public interface IDataListGridItem
    {
        /// <summary>
        /// The text of one cell of the item's row.
        /// </summary>
        /// <param name="gridTitle">The title of the grid asking (DataListGridInfo.GridTitle), so one
        /// item type can serve several grids.</param>
        /// <param name="column">The column index.</param>
        string GetItemText(string gridTitle, int column);
    }
}
