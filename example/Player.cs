// Plays the Unity player: the scene, a command a line, Update, the board.
using System;
using System.Linq;
using UnityEngine;

new GameObject("MenuExitGame").transform.parent = new GameObject("CanvasMain").transform;
// ShowShareMenu finds MenuShare as a child of CanvasGlobal, so these three are parented here.
Transform canvasGlobal = new GameObject("CanvasGlobal").transform;
foreach (string menu in new[] { "MenuShare", "FriendInvite", "Messenger" })
  new GameObject(menu).transform.parent = canvasGlobal;

GameObject manager = new("LevelManager");
manager.AddComponent<AudioSource>();
SoundBase sound = manager.AddComponent<SoundBase>();
sound.click = new AudioClip { name = "click" };
sound.explosion = new AudioClip { name = "explosion" };
manager.AddComponent<InitScript>();
LevelManager level = manager.AddComponent<LevelManager>();
// With four colours, GenColor picks indexes 0 to 3, so each printed square is a single digit.
level.scoresColors = [new(1, 0, 0), new(0, 1, 0), new(0, 0, 1), new(1, 1, 0)];
level.FacebookDisable = args.Contains("--facebook-disable");

new GameObject("FaceBook").AddComponent<FBHolder>();
new GameObject("Share").AddComponent<FBHolder>();
FBHolder buttons = new GameObject("Buttons").AddComponent<FBHolder>();
// Gives each public GameObject field of the Buttons holder a new object named after the field, so
// the lists and prefabs InitScript reads exist.
foreach (var field in typeof(FBHolder).GetFields().Where(field => field.FieldType == typeof(GameObject)))
  field.SetValue(buttons, new GameObject(field.Name));
buttons.BundleId = "midelio.caldenor.cakestory";
buttons.objectsID = ["1001", "1002"];
buttons.objectsTypes = ["life", "booster"];
buttons.objectsData = ["1", "1"];
// Start builds the board only now, after scoresColors is set, since GenColor reads it.
manager.SendMessage("Start");

// Reads one command per line until input ends: either "boost col row type", or an object name, a
// method name and an optional int argument.
while (Console.ReadLine()?.Split(' ') is string[] words)
{
  if (words[0] == "boost")
  {
    BoostAnimation boost = new GameObject("Boost").AddComponent<BoostAnimation>();
    boost.square = level.GetSquare(int.Parse(words[1]), int.Parse(words[2]));
    boost.ShowEffect();
    boost.OnFinished(Enum.Parse<BoostType>(words[3]));
  }
  else
    GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? int.Parse(words[2]) : null);
  // After each command, every active object is sent Update, as if one frame passed.
  foreach (GameObject active in MonoBehaviour.FindObjectsOfType<GameObject>())
    active.SendMessage("Update");
  // GetInt gives 0 for a key that was never set.
  Console.WriteLine("Notification " + PlayerPrefs.GetInt("Notification"));
  // Prints the board row by row, one character per square: the item's colour index, or a dot where
  // the square is empty.
  for (int row = 0; row < level.maxRows; row++)
    Console.WriteLine(string.Concat(Enumerable.Range(0, level.maxCols).Select(col => level.GetSquare(col, row).item?.color.ToString() ?? ".")));
}
