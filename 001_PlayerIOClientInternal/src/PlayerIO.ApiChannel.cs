namespace PlayerIOClient.Internal {
	public abstract partial class ApiChannel {
		public class AuthenticateOutput : PlayerIO.__PlayerIOAuthOutput {
		}
		public class CreateRoomArgs : PlayerIO.__CreateRoomMessage {
		}
		public class CreateRoomOutput : PlayerIO.__CreateRoomOutput {
		}
		public class JoinRoomArgs : PlayerIO.__JoinRoomMessage {
		}
	}
	public abstract partial class PlayerIO {
		/// <summary>
		/// The join-room reply is JoinRoomOutput, which holds the join key and the endpoints.
		/// </summary>
		public partial class __JoinRoomOutput : ApiChannel.JoinRoomOutput {
		}
	}
}
