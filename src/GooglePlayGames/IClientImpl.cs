/*
 * Declares platform-specific hooks: building a platform configuration from client settings,
 * creating a token client, fetching player stats for a native API client pointer through a
 * callback, and setting popup gravity.
 */
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;
using UnityEngine;

namespace GooglePlayGames
{
  internal interface IClientImpl
  {
    PlatformConfiguration CreatePlatformConfiguration(
        PlayGamesClientConfiguration clientConfig);
    TokenClient CreateTokenClient(bool reset);
    void GetPlayerStats(IntPtr apiClientPtr,
                        Action<CommonStatusCodes, PlayerStats> callback);

    void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
  }
}
