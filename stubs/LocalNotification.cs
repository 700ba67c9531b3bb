// Stand-in for the Android local notification plug-in: prints what it schedules or cancels.
using System;
using UnityEngine;

public static class LocalNotification
{
  public enum NotificationExecuteMode { Inexact }

  public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon, NotificationExecuteMode executeMode)
    => Console.WriteLine("notification " + id + " in " + delay + " s: " + message);

  public static void CancelNotification(int id) => Console.WriteLine("notification " + id + " cancelled");
}
