/// <summary>
/// BoostType values are parsed from command words by their exact names, such as Bomb.
/// </summary>
public enum ItemType { Color }

public enum BoostType { Random_color, Bomb }
