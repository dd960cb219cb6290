// Stand-in for the game backend: the sign-in calls of every kind.
using System;
using System.Collections.Generic;
using System.Text.Json.Nodes;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		private class Account {
			public string Username, Password, Email;
		}
		private readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();
		private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();

		private void SignIn() {
			On<M.ConnectArgs, M.ConnectOutput>(10, (u, a) => {
				if (string.IsNullOrEmpty(a.UserId)) throw new PlayerIOError(ErrorCode.InvalidArgument, "A user id is needed");
				return new M.ConnectOutput { Token = NewToken(a.UserId), UserId = a.UserId };
			});
			On<M.AuthenticateArgs, M.AuthenticateOutput>(13, (u, a) => {
				string userId;
				if (!Converter.Convert(a.AuthenticationArguments).TryGetValue("userId", out userId)) throw new PlayerIOError(ErrorCode.InvalidArgument, "The userId argument is needed");
				return new M.AuthenticateOutput { Token = NewToken(userId), UserId = userId };
			});
			On<M.SimpleConnectArgs, M.SimpleConnectOutput>(400, (u, a) => {
				Account account = find(a.UsernameOrEmail);
				if (account == null || account.Password != a.Password) throw new PlayerIOError(ErrorCode.UnknownUser, "Unknown user or wrong password");
				return new M.SimpleConnectOutput { Token = NewToken(account.Username), UserId = account.Username };
			});
			On<M.SimpleRegisterArgs, M.SimpleRegisterOutput>(403, (u, a) => {
				string usernameError = string.IsNullOrEmpty(a.Username) ? "A username is needed" : accounts.ContainsKey(a.Username) ? "The username is taken" : null;
				string passwordError = string.IsNullOrEmpty(a.Password) ? "A password is needed" : null;
				string emailError = a.Email != null && !a.Email.Contains("@") ? "The email is not valid" : null;
				string answer;
				string captchaError = a.CaptchaKey != null && (!captchas.TryGetValue(a.CaptchaKey, out answer) || answer != a.CaptchaValue) ? "The captcha is wrong" : null;
				if (usernameError != null || passwordError != null || emailError != null || captchaError != null) {
					throw new PlayerIORegistrationError(ErrorCode.InvalidRegistrationData, "The registration data is not valid", usernameError, passwordError, emailError, captchaError);
				}
				accounts[a.Username] = new Account { Username = a.Username, Password = a.Password, Email = a.Email };
				return new M.SimpleRegisterOutput { Token = NewToken(a.Username), UserId = a.Username };
			});
			// No recovery email is sent here. The call only fails for an unknown user, where the
			// real service mails the user a way to reset the password.
			On<M.SimpleRecoverPasswordArgs, M.SimpleRecoverPasswordOutput>(406, (u, a) => {
				if (find(a.UsernameOrEmail) == null) throw new PlayerIOError(ErrorCode.UnknownUser, "Unknown user");
				return new M.SimpleRecoverPasswordOutput();
			});
			// Any non-empty game auth token is accepted here, while the real service checks the
			// token against the game's shared secret.
			On<M.GameAuthTokenConnectArgs, M.GameAuthTokenConnectOutput>(412, (u, a) => {
				if (string.IsNullOrEmpty(a.UserId) || string.IsNullOrEmpty(a.GameAuthToken)) throw new PlayerIOError(ErrorCode.InvalidArgument, "A user id and a game auth token are needed");
				return new M.GameAuthTokenConnectOutput { Token = NewToken(a.UserId), UserId = a.UserId };
			});
			On<M.SimpleGetCaptchaArgs, M.SimpleGetCaptchaOutput>(415, (u, a) => {
				string key = Guid.NewGuid().ToString("N");
				captchas[key] = new Random().Next(1000, 10000).ToString();
				return new M.SimpleGetCaptchaOutput { CaptchaKey = key, CaptchaImageUrl = "http://127.0.0.1/captcha/" + key + "?w=" + a.Width + "&h=" + a.Height };
			});
			On<M.FacebookOAuthConnectArgs, PlayerIOChannel.FacebookOAuthConnectOutput>(418, (u, a) => {
				JsonNode user = FacebookUser("token", a.AccessToken);
				if (user == null) throw new PlayerIOError(ErrorCode.AccessDenied, "Unknown Facebook access token");
				string userId = "fb" + (string)user["id"];
				return new PlayerIOChannel.FacebookOAuthConnectOutput { Token = NewToken(userId), UserId = userId, FacebookUserId = (string)user["id"] };
			});
			// The ticket is not checked with Steam here, and its own text becomes part of the user
			// id; the real service verifies the ticket with Steam.
			On<PlayerIOChannel.SteamConnectArgs, PlayerIOChannel.SteamConnectOutput>(421, (u, a) => {
				if (string.IsNullOrEmpty(a.SteamSessionTicket)) throw new PlayerIOError(ErrorCode.AccessDenied, "A Steam session ticket is needed");
				string userId = "steam" + a.SteamSessionTicket;
				return new PlayerIOChannel.SteamConnectOutput { Token = NewToken(userId), UserId = userId };
			});
		}

		/// <summary>The account of a username or an email.</summary>
		private Account find(string usernameOrEmail) {
			foreach (Account account in accounts.Values) {
				if (account.Username == usernameOrEmail || (account.Email != null && account.Email == usernameOrEmail)) return account;
			}
			return null;
		}
	}
}
