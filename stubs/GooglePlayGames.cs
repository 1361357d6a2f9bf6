// Stand-in for Google Play Games: no account and no network; sign-in answers at once as a signed-in
// local player.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		bool signedIn;

		public static void Activate ()
		{
			if (!(Social.Active is PlayGamesPlatform))
				Social.Active = new PlayGamesPlatform ();
		}

		public ILocalUser localUser => this;
		public bool authenticated => signedIn;

		public void Authenticate (Action<bool> callback)
		{
			signedIn = true;
			callback (true);
		}

		public void ShowLeaderboardUI () => Console.WriteLine ("Play Games: leaderboard opens");
	}
}
