// Stand-in for the Facebook SDK: prints what it sends; friends and requests come from the environment.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Facebook.Unity;

public static class FB
{
  public static bool IsLoggedIn;
  public static string[][] Friends => Read("FB_FRIENDS");
  public static string[][] Requests => Read("FB_REQUESTS");

  /// <summary>
  /// Logs in at once with no dialog, unlike the Facebook SDK, whose login waits on the user.
  /// </summary>
  public static void LogInWithReadPermissions(string[] permissions, Action callback)
  {
    IsLoggedIn = true;
    callback();
  }

  public static void LogOut() => IsLoggedIn = false;
  public static void ShareLink(Uri contentURL) => Console.WriteLine("share " + contentURL);
  public static void AppRequest(string message, IEnumerable<string> to, string data) => Console.WriteLine("request " + data + " to " + string.Join(",", to) + ": " + message);
  public static void API(string query, string file) => Console.WriteLine("post " + file + " to " + query);

  static string[][] Read(string variable) => Environment.GetEnvironmentVariable(variable)?.Split(',').Select(entry => entry.Split(':')).ToArray() ?? [];
}
