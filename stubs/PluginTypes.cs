// Stand-in for the types of Google Play Games plugin for Unity, Google Play services (Java bindings)
// and Google Mobile Ads for Unity that only the plugin interface files in src/ name. Nothing calls a
// member of them, so they are empty.
using System;

namespace GooglePlayGames
{
	public interface TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration { }

	public enum CommonStatusCodes { }

	public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	// Only there so that the namespace exists for a using directive: a namespace needs a type.
	internal class MultiplayerPlaceholder { }
}

namespace Com.Google.Android.Gms.Common.Api
{
	public class Status { }

	public class PendingResult<R> { }

	public class GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }

	public class Stats_LoadPlayerStatsResultObject { }
}

namespace GoogleMobileAds.Api
{
	public class AdFailedToLoadEventArgs : EventArgs { }

	public class CustomNativeEventArgs : EventArgs { }
}
