using UnityEngine;

public class Item : MonoBehaviour
{
  public Square square;
  public int color;
  public ItemType currentType;

  // Never exceptColor, nor with newColor the colour it has.
  public void GenColor(int exceptColor, bool newColor)
  {
    int col;
    do
      col = Random.Range(0, LevelManager.THIS.scoresColors.Length);
    while (col == exceptColor || (newColor && col == color));
    color = col;
  }

  public void DestroyItem(bool showScore, string anim, bool explEffect)
  {
    square.item = null;
    Destroy(gameObject);
  }
}
