/*
 * Holds one friend's two string IDs, picture sprite, level and avatar object, with no behavior.
 */
using UnityEngine;

public class FriendData  {
	public string PlayFabID;
	public string FacebookID;
	public Sprite picture;
	public int level; 
	public GameObject avatar;
}
