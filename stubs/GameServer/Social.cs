// Stand-in for the game backend: social profiles (from the Facebook users file), achievements, tables,
// invitations and events, kept in memory.
using System.Collections.Generic;
using System.Text.Json.Nodes;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;
using P = PlayerIOClient.Internal.PlayerIOMessages;

namespace GameServer {
	public partial class Backend {
		/// <summary>The progress at which an achievement is complete.</summary>
		public const int AchievementGoal = 100;
		private readonly Dictionary<string, int> achievements = new Dictionary<string, int>();
		public readonly List<string> CreatedTables = new List<string>();
		public readonly List<string> Invitations = new List<string>();
		public readonly List<string> Events = new List<string>();

		private void Social() {
			On<M.SocialRefreshArgs, M.SocialRefreshOutput>(601, (u, a) => {
				JsonNode user = FacebookUserById(Require(u));
				List<M.SocialProfile> friends = new List<M.SocialProfile>();
				foreach (JsonNode id in user == null ? new JsonArray() : user["friends"].AsArray()) friends.Add(Profile("fb" + (string)id));
				return new M.SocialRefreshOutput { MyProfile = Profile(u), Friends = friends };
			});
			On<M.SocialLoadProfilesArgs, M.SocialLoadProfilesOutput>(604, (u, a) => {
				Require(u);
				return new M.SocialLoadProfilesOutput { Profiles = (a.UserIds ?? new List<string>()).ConvertAll(Profile) };
			});
			On<P.AwardAchievementInput, P.AwardAchievementOutput>(283, (u, a) => new P.AwardAchievementOutput { achievement = new P.Achievement(), completedNow = Progress(Require(u), a.achievementId, a.progress) });
			On<P.CompleteAchievementInput, P.CompleteAchievementOutput>(286, (u, a) => new P.CompleteAchievementOutput { achievement = new P.Achievement(), completedNow = Progress(Require(u), a.achievementId, AchievementGoal) });
			On<P.CreateTableInput, P.CreateTableOutput>(301, (u, a) => {
				CreatedTables.Add(Require(u) + ": table " + CreatedTables.Count);
				return new P.CreateTableOutput { Table = new P.Table() };
			});
			On<P.EditorCreateTableInput, P.EditorCreateTableOutput>(304, (u, a) => {
				CreatedTables.Add(Require(u) + ": table " + CreatedTables.Count + " for " + string.Join(", ", a.segments ?? new List<string>()));
				return new P.EditorCreateTableOutput { Table = new P.Table() };
			});
			On<P.ShowInvitationDialogMessage, P.ShowInvitationDialogOutput>(307, (u, a) => {
				Invitations.Add(Require(u) + ": invited by " + a.invitingUserId + " on " + a.invitationChannel);
				return new P.ShowInvitationDialogOutput();
			});
			On<P.WatchForEventsMessage, P.WatchForEventsOutput>(311, (u, a) => {
				Require(u);
				foreach (P.Event e in a.Events ?? new List<P.Event>()) Events.Add(u + ": " + e.EventType + "=" + e.Value);
				return new P.WatchForEventsOutput();
			});
		}

		/// <summary>Raises a player's progress on an achievement (it never falls); true when this call completed it.</summary>
		private bool Progress(string userId, string achievementId, int progress) {
			if (string.IsNullOrEmpty(achievementId)) throw new PlayerIOError(ErrorCode.InvalidArgument, "An achievement id is needed");
			int before;
			achievements.TryGetValue(userId + "/" + achievementId, out before);
			achievements[userId + "/" + achievementId] = System.Math.Max(before, progress);
			return before < AchievementGoal && progress >= AchievementGoal;
		}

		/// <summary>A user's profile: name and picture from the users file for an "fb" user, else the user id.</summary>
		private M.SocialProfile Profile(string userId) {
			JsonNode user = FacebookUserById(userId);
			return new M.SocialProfile { UserId = userId, DisplayName = user == null ? userId : (string)user["name"], AvatarUrl = user == null ? null : (string)user["picture"] };
		}

		/// <summary>The users file's user behind an "fb" + Facebook id user id, or null.</summary>
		private JsonNode FacebookUserById(string userId) {
			return userId != null && userId.StartsWith("fb") ? FacebookUser("id", userId.Substring(2)) : null;
		}
	}
}
