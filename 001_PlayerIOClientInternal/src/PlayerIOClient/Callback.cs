/*
 * Declares the public callback delegates and the room summary type. It also declares the error
 * codes and error types that failed calls hand to error callbacks. PlayerIORegistrationError adds
 * per-field messages to a PlayerIOError. HttpChannel's deliver builds one with all of them null
 * when a call fails for another reason.
 */
using System;
using System.Collections.Generic;

namespace PlayerIOClient {
	public delegate void Callback();
	public delegate void Callback<T>(T value);

	/// <summary>The error codes a failed call can carry.</summary>
	public enum ErrorCode {
		/// <summary>
		/// GeneralError is the code this library gives failures it raises itself, such as an
		/// unreachable API or room.
		/// </summary>
		GeneralError = 0,
		InternalError = 1,
		AccessDenied = 2,
		InvalidArgument = 3,
		UnknownUser = 4,
		NotFound = 5,
		StaleVersion = 6,
		NotEnoughCoins = 7,
		InvalidRegistrationData = 8,
		UnsupportedMethod = 9,
		PaymentRefused = 10
	}

	public class PlayerIOError : Exception {
		public readonly ErrorCode ErrorCode;
		public PlayerIOError(ErrorCode errorCode, string message) : base(message) {
			this.ErrorCode = errorCode;
		}
		/// <summary>
		/// Prints the code by name, as "PlayerIOError[NotFound]: message".
		/// </summary>
		public override string ToString() {
			return "PlayerIOError[" + ErrorCode + "]: " + Message;
		}
	}

	public class PlayerIORegistrationError : PlayerIOError {
		public readonly string UsernameError;
		public readonly string PasswordError;
		public readonly string EmailError;
		public readonly string CaptchaError;
		public PlayerIORegistrationError(ErrorCode errorCode, string message, string usernameError, string passwordError, string emailError, string captchaError) : base(errorCode, message) {
			this.UsernameError = usernameError;
			this.PasswordError = passwordError;
			this.EmailError = emailError;
			this.CaptchaError = captchaError;
		}
	}

	/// <summary>A room as ListRooms returns it.</summary>
	public class RoomInfo {
		public string Id;
		public string RoomType;
		public int OnlineUsers;
		public Dictionary<string, string> RoomData;
	}
}
