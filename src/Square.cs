/// <summary>
/// One board cell: its column, its row and the item on it, which DestroyItem sets to null.
/// </summary>
public class Square
{
  public int col;
  public int row;
  public Item item;
}
