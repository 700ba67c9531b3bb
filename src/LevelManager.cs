/*
 * Builds and keeps the board as a flat list of squares, filled row by row, each with a randomly
 * coloured item at Start. GetSquare maps a column and row to that list and gives null off the
 * board. FindMatchDelay walks lines right and down from every square and destroys the items that
 * match.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class LevelManager : MonoBehaviour
{
  public static LevelManager THIS;
  public bool FacebookDisable;
  public Color[] scoresColors;
  public int maxCols = 5;
  public int maxRows = 5;
  List<Square> squaresArray = [];

  void Awake()
  {
    THIS = this;
  }

  void Start()
  {
    for (int row = 0; row < maxRows; row++)
      for (int col = 0; col < maxCols; col++)
      {
        Square square = new() { col = col, row = row };
        square.item = new GameObject("Item").AddComponent<Item>();
        square.item.square = square;
        square.item.GenColor(-1, false);
        squaresArray.Add(square);
      }
  }

  public Square GetSquare(int col, int row)
  {
    // The index is row * maxCols + col, matching Start's fill order, so on the 5 by 5 board col 2,
    // row 1 is entry 7.
    return col < 0 || row < 0 || col >= maxCols || row >= maxRows ? null : squaresArray[row * maxCols + col];
  }

  public List<Item> GetItemsAround(Square square)
  {
    // Up to eight neighbours, diagonals included; a corner square gets three.
    return squaresArray.Where(around => around != square && Math.Abs(around.col - square.col) < 2 && Math.Abs(around.row - square.row) < 2).Select(around => around.item).ToList();
  }

  // Destroys lines of three or more of one colour.
  public IEnumerator FindMatchDelay()
  {
    yield return null;
    HashSet<Item> matches = [];
    foreach (Square square in squaresArray)
      for (int down = 0; down < 2; down++)
      {
        List<Item> line = [];
        // down 0 steps right and down 1 steps down; the walk stops at the board edge, at an empty
        // square or at another colour.
        for (Square next = square; next?.item != null && next.item.color == square.item.color; next = GetSquare(next.col + 1 - down, next.row + down))
          line.Add(next.item);
        if (line.Count >= 3)
          matches.UnionWith(line);
      }
    foreach (Item item in matches)
      item.DestroyItem(false, string.Empty, false);
  }
}
