/*
 * Holds one board item's colour index and its square. GenColor draws that index from the range of
 * LevelManager's colour table, and DestroyItem empties the square before destroying the object.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
  public Square square;
  public int color;
  public ItemType currentType;

  // Never exceptColor, nor with newColor the colour it has.
  public void GenColor(int exceptColor, bool newColor)
  {
    int next;
    do
      next = Random.Range(0, LevelManager.THIS.scoresColors.Length);
    while (next == exceptColor || (newColor && next == color));
    color = next;
  }

  public void DestroyItem(bool showScore, string anim, bool explEffect)
  {
    square.item = null;
    Destroy(gameObject);
  }
}
