/*
 * Handles the menu's button callbacks: store links, Facebook login and logout, sharing, friend
 * invites, life and booster requests, the leaderboard and quitting. Most handlers play the
 * SoundBase click, show or hide a named child of CanvasMain or CanvasGlobal, and pass the real
 * work to InitScript.Instance. Awake stores this component in the static Instance. On exit, local
 * notifications are scheduled and a PlayerPrefs flag is saved before the application quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class FBHolder : MonoBehaviour
{
  public string BundleId;
  public string PublisherId;

  //Character variable
  public GameObject Character;

  //Facebook variable
  public GameObject UIFBIsLoggedIn;
  public GameObject UIFBNotLoggedIn;
  public GameObject UIFBMessenger;
  public GameObject UIFBInvite;
  public Text ScoreDebug;

  /// <summary>
  /// Set in Awake, so with several FBHolder objects in the scene this refers to whichever one awoke
  /// last.
  /// </summary>
  public static FBHolder Instance;

  public GameObject FriendRequestPanel;
  public GameObject FriendRequestScrollList;
  public GameObject FriendAvatar;
  public GameObject FriendObjectIcon;
  public GameObject FriendObjectButton;

  public GameObject LeaderboardPanel;
  public GameObject LeaderboardScrollList;

  //object request
  public string[] objectsID;
  public string[] objectsTypes;
  public string[] objectsData;

  public Sprite[] objectsIcon;

  //friend invite
  public GameObject FriendInvitePanel;
  public GameObject FriendInviteScrollList;
  public GameObject FriendInviteButton;

  void Update()
  {
    // Only objects named "FaceBook" or "Share" hide themselves, checked every frame. Once
    // inactive, Update no longer runs, so they stay hidden even if FacebookDisable later turns
    // false.
    if (name == "FaceBook" || name == "Share")
    {
      if (LevelManager.THIS.FacebookDisable)
      {
        gameObject.SetActive(false);
      }
    }
  }

  private void Awake()
  {
    Instance = this;
  }
  #region [ButtonScripts]
  public void Rate()
  {      
      Application.OpenURL("https://play.google.com/store/apps/details?id=" + BundleId);
  }

  public void MoreGame()
  {
      Application.OpenURL("https://play.google.com/store/apps/developer?id=" + Application.companyName);    
  }

  public void FaceBookLogin()
  {
    InitScript.Instance.CallFBLogin();
  }

  public void FaceBookLogout()
  {
    InitScript.Instance.CallFBLogout();
    // Logout switches the menu to the logged-out state at once; login does not toggle the menu
    // here.
    DealWithFBMenu(false);
  }

  public void ShowShareMenu()
  {
    InitScript.Instance.ShowShareMenu();
  }

  public void ShareToFacebook()
  {
    InitScript.Instance.ShareToFacebook();
  }

  /// <summary>
  /// True shows the logged-in panel, messenger and invite; false shows only the not-logged-in
  /// panel. All four references must be assigned in the inspector or SetActive throws.
  /// </summary>
  public void DealWithFBMenu(bool isFBLogin)
  {
    if (isFBLogin)
    {
      UIFBIsLoggedIn.SetActive(true);
      UIFBNotLoggedIn.SetActive(false);
      UIFBMessenger.SetActive(true);
      UIFBInvite.SetActive(true);
    }else
    {
      UIFBIsLoggedIn.SetActive(false);
      UIFBNotLoggedIn.SetActive(true);
      UIFBMessenger.SetActive(false);
      UIFBInvite.SetActive(false);
    }  
  }

  public void ExitGame()
  {
    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    // GameObject.Find only finds active objects, while transform.Find also reaches inactive
    // children, so CanvasMain must be active even while MenuExitGame is hidden.
    GameObject.Find("CanvasMain").transform.Find("MenuExitGame").gameObject.SetActive(false);
    // Both notifications are scheduled before Application.Quit, while the app is still running.
    SendNotifiCation();
    SendRewardNotification();
    Application.Quit();
  }

  public void CancerExitGame()
  {
    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    GameObject.Find("CanvasMain").transform.Find("MenuExitGame").gameObject.SetActive(false);
  }

  public void CancerShareFacebook()
  {
    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    GameObject.Find("CanvasGlobal").transform.Find("MenuShare").gameObject.SetActive(false);
  }

  public void InviteFriend()
  {
    // The invite list is requested before the panel is shown.
    InitScript.Instance.LoadListFriendInvite();

    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    GameObject.Find("CanvasGlobal").transform.Find("FriendInvite").gameObject.SetActive(true);
  }

  public void SendInviteFriend()
  {
    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    GameObject.Find("CanvasGlobal").transform.Find("FriendInvite").gameObject.SetActive(false);

    // The panel is closed before the invite request is sent.
    InitScript.Instance.RequestFriendForInvite();
  }

  public void AskOneLife(int obId)
  {
    // AskOneLife and AskOneBooster both forward the id unchanged to AskOneObject.
    InitScript.Instance.AskOneObject(obId);
  }

  public void AskOneBooster(int obID)
  {
    InitScript.Instance.AskOneObject(obID);
  }

  public void ShowMessengerForSendLife()
  {
    InitScript.Instance.ReadAllRequests();

    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
    GameObject.Find("CanvasGlobal").transform.Find("Messenger").gameObject.SetActive(true);
  }

  public void SendAccept(int objectId)
  {
    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
  }

  public void ShareScreenshot()
  {
    InitScript.Instance.PostScreenshot();
  }

  public void DeletePref()
  {
    InitScript.Instance.DeletePlayerPref();
  }

  public void showLeaderBoard()
  {
    InitScript.Instance.LeaderboardScores();
  }

  public void SendNotifiCation()
  {
    // The flag is written and then saved with PlayerPrefs.Save, so it persists even when ExitGame
    // quits right afterwards.
    PlayerPrefs.SetInt("Notification", 1);

    // Uses notification id 2, the same id StopNotification cancels.
    LocalNotification.SendNotification(2, 288000, "Cake Story", "Cake Story is miss you... Come back to play the game!!!", new Color32(0xff, 0xff, 0xff, 255),
          true, true, true, "app_icon", LocalNotification.NotificationExecuteMode.Inexact);

    PlayerPrefs.Save();
  }

  public void StopNotification()
  {
    LocalNotification.CancelNotification(2);
  }

  public void SendRewardNotification()
  {
    // Schedules only while time remains; at zero or less nothing is scheduled and the flag is
    // untouched. The cast to long drops any fraction, so 90.7 becomes 90.
    if (InitScript.RestRewardTimer > 0)
    {
      PlayerPrefs.SetInt("Notification", 1);

      LocalNotification.SendNotification(3, (long)InitScript.RestRewardTimer, "Cake Story", "Free Reward is already. Get it now!!!", new Color32(0xff, 0xff, 0xff, 255),
        true, true, true, "app_icon", LocalNotification.NotificationExecuteMode.Inexact);

      PlayerPrefs.Save();
    }
  }

  public void ShowMission()
  {
    
  }

  public void PlayNewGame(int game)
  {
    // Any value other than 0, 1 or 2 opens nothing.
    switch (game)
    {
      case 0:
        Application.OpenURL("https://play.google.com/store/apps/details?id=midelio.caldenor.chococrush");
        break;

      case 1:
        Application.OpenURL("https://play.google.com/store/apps/details?id=midelio.caldenor.cookinggames");
        break;

      case 2:
        Application.OpenURL("https://play.google.com/store/apps/details?id=midelio.caldenor.cookingburger");
        break;
    }
  }
  #endregion
}
