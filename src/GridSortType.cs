/// <summary>
/// Grid sorting modes with explicit values 0 to 3.
/// </summary>
public enum GridSortType
{
   UGUIGrid = 0,
   GridPosList = 1, //GridPosList
   OffPos=2,//偏移位置排序
   MiddlePos=3,
}
