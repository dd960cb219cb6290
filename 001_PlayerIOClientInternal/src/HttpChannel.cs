using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace PlayerIOClient.Internal {
	/// <summary>
	/// The library's channel: each call posts its serialized request to the API address for its
	/// method id, with the player's token once signed in. The reply's first byte says success (1,
	/// then the output) or failure (0, then the error that GetError decodes).
	/// </summary>
	public class HttpChannel : ApiChannel {
		private static readonly HttpClient http = new HttpClient();
		private string token;

		/// <summary>The API address: the setting PLAYERIO_API_URL, else the backend on this machine.</summary>
		public static string ApiUrl {
			get { return Environment.GetEnvironmentVariable("PLAYERIO_API_URL") ?? "http://127.0.0.1:8180/api"; }
		}

		/// <summary>The player's token, sent with every call once signed in.</summary>
		public override string Token {
			get { return token; }
			set { token = value; }
		}

		public override O Call<A, O, E>(int methodId, A args) {
			MemoryStream body = new MemoryStream();
			ProtoSerializer.Serialize(body, args);
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, ApiUrl + "/" + methodId);
			request.Content = new ByteArrayContent(body.ToArray());
			if (token != null) {
				request.Headers.Add("playertoken", token);
			}
			Stream reply;
			try {
				reply = http.Send(request).Content.ReadAsStream();
			} catch (Exception e) {
				throw new PlayerIOError(ErrorCode.GeneralError, "Unable to reach " + ApiUrl + ": " + e.Message);
			}
			if (reply.ReadByte() == 1) {
				return ProtoSerializer.Deserialize<O>(reply);
			}
			throw GetError<E>(reply);
		}

		/// <summary>
		/// Runs the call off the frame loop and hands its result to the callbacks on the engine's
		/// frame loop, where game code runs.
		/// </summary>
		public override void Call<A, O, E>(int methodId, A args, Callback<O> success, Callback<E> error) {
			Task<O> task = Task.Run(() => Call<A, O, E>(methodId, args));
			MonoBehaviourHelper.Get().StartCoroutine(deliver(task, success, error));
		}

		private static IEnumerator deliver<O, E>(Task<O> task, Callback<O> success, Callback<E> error) where E : Exception {
			while (!task.IsCompleted) {
				yield return null;
			}
			if (!task.IsFaulted) {
				if (success != null) success(task.Result);
			} else if (error != null) {
				Exception x = task.Exception.InnerException;
				error(x as E ?? (typeof(E) == typeof(PlayerIORegistrationError)
					? new PlayerIORegistrationError(ErrorCode.GeneralError, x.Message, null, null, null, null)
					: new PlayerIOError(ErrorCode.GeneralError, x.Message)) as E);
			}
		}
	}

	public abstract partial class PlayerIO {
		private static ApiChannel channel;

		/// <summary>The channel that callers outside a client's session use, such as the error log.</summary>
		public static ApiChannel GetChannel() {
			return channel ?? (channel = new HttpChannel());
		}
	}
}
