/*
 * Handles the menu and Facebook actions as public methods that can be called by name, for example
 * by SendMessage from the command loop. Most of them read their scroll lists, button prefabs and
 * object tables from FBHolder.Instance. FillList rebuilds a list with one prefab copy per friend
 * or request name. Awake stores the component in the static Instance field.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;

public class InitScript : MonoBehaviour
{
  public static InitScript Instance;
  public static float RestRewardTimer;
  FBHolder holder => FBHolder.Instance;

  void Awake()
  {
    Instance = this;
  }

  public void CallFBLogin()
  {
    // The callback runs once login returns and passes the resulting login state on to the holder's
    // menu handling.
    FB.LogInWithReadPermissions(["user_friends"], () => holder.DealWithFBMenu(FB.IsLoggedIn));
  }

  public void CallFBLogout()
  {
    FB.LogOut();
  }

  public void ShowShareMenu()
  {
    GameObject.Find("CanvasGlobal").transform.Find("MenuShare").gameObject.SetActive(true);
  }

  public void ShareToFacebook()
  {
    FB.ShareLink(new Uri("https://play.google.com/store/apps/details?id=" + holder.BundleId));
  }

  public void LoadListFriendInvite()
  {
    // The first field of each friend entry is its id, so each invite button is named after one
    // friend id.
    FillList(holder.FriendInviteScrollList, holder.FriendInviteButton, FB.Friends.Select(friend => friend[0]));
  }

  public void RequestFriendForInvite()
  {
    // Invites whoever the invite list holds, by the names its children carry, so
    // LoadListFriendInvite has to fill it first.
    FB.AppRequest("Play with me!", holder.FriendInviteScrollList.transform.Cast<Transform>().Select(friend => friend.name), "invite");
  }

  public void AskOneObject(int obId)
  {
    // obId indexes the three parallel holder tables: with the example's tables, obId 1 asks for
    // one booster with the data "1002,1".
    FB.AppRequest("Send me one " + holder.objectsTypes[obId] + "!", FB.Friends.Select(friend => friend[0]), holder.objectsID[obId] + "," + holder.objectsData[obId]);
  }

  public void ReadAllRequests()
  {
    // Each request is sender then object id, and the id is looked up in objectsID to name its
    // type, so "A:1001" lists as "A life"; an id not in the table gives index -1 and throws.
    FillList(holder.FriendRequestScrollList, holder.FriendObjectButton, FB.Requests.Select(request => request[0] + " " + holder.objectsTypes[Array.IndexOf(holder.objectsID, request[1])]));
  }

  public void PostScreenshot()
  {
    ScreenCapture.CaptureScreenshot("Screenshot.png");
    FB.API("me/photos", "Screenshot.png");
  }

  public void DeletePlayerPref()
  {
    PlayerPrefs.DeleteAll();
  }

  public void LeaderboardScores()
  {
    // Friend entries are id and level, listed highest level first, so "A:7" comes above "B:3"; a
    // level that is not a number makes int.Parse throw.
    FillList(holder.LeaderboardScrollList, holder.FriendAvatar, FB.Friends.Select(friend => new FriendData { FacebookID = friend[0], level = int.Parse(friend[1]) })
      .OrderByDescending(friend => friend.level).Select(friend => friend.FacebookID + " " + friend.level));
    holder.LeaderboardPanel.SetActive(true);
  }

  // Refills the list: a copy of prefab per name.
  void FillList(GameObject list, GameObject prefab, IEnumerable<string> names)
  {
    // Old entries are destroyed first, so a refill does not keep the previous list.
    foreach (Transform child in list.transform)
      Destroy(child.gameObject);
    foreach (string itemName in names)
    {
      GameObject item = Instantiate(prefab, Vector3.zero, Quaternion.identity);
      item.name = itemName;
      // Parenting under the list is what makes the copy an entry that later enumeration of the
      // list finds.
      item.transform.SetParent(list.transform);
    }
  }
}
