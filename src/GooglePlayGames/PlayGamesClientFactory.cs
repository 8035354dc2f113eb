/*
 * Declares ReportProgress, a delegate that takes an id, a progress value and a bool completion
 * callback.
 */
namespace GooglePlayGames {
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

  internal delegate void ReportProgress(string id, double progress,
                                       System.Action<bool> callback);
}
