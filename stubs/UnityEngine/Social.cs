// Stand-in for Unity's Social API (UnityEngine.Social and UnityEngine.SocialPlatforms): the calls go
// to the active platform; a sign-in service (the Play Games stand-in) makes itself active.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore(long score, string board, Action<bool> callback);
	}

	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new Local();

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		// The platform until another is activated: there is no service to sign in to.
		class Local : ISocialPlatform, ILocalUser
		{
			public ILocalUser localUser { get { return this; } }

			public void Authenticate(Action<bool> callback)
			{
				callback?.Invoke(false);
			}

			public void ReportScore(long score, string board, Action<bool> callback)
			{
				callback?.Invoke(false);
			}
		}
	}
}
