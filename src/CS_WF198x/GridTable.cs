
/*
 * Groups a grid entry's width, title, cell control type and byte parameter id into one mutable
 * value.
 */
namespace CS_WF198x
{
    public struct GridTable
    {
        public int width;
        public string title;
        public EnumGridCtrlType celltype;
        public byte paramid;
        /// <summary>
        /// Copies each argument straight into its field, without any checks.
        /// </summary>
        public GridTable(int nWidth, string strTitle, EnumGridCtrlType CellType, byte ParamId)
        {
            width = nWidth;
            title = strTitle;
            celltype = CellType;
            paramid = ParamId;
        }
    }
}
