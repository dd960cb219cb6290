namespace PlayerIOClient.Internal {
	public abstract partial class identifier105 {
		public class identifier141 : PlayerIO.__PlayerIOAuthOutput {
		}
		public class identifier154 : PlayerIO.__CreateRoomMessage {
		}
		public class identifier160 : PlayerIO.__CreateRoomOutput {
		}
		public class identifier163 : PlayerIO.__JoinRoomMessage {
		}
	}
	public abstract partial class PlayerIO {
		/// <summary>
		/// The join-room reply is identifier167, which holds the join key and the endpoints.
		/// </summary>
		public partial class __JoinRoomOutput : identifier105.identifier167 {
		}
	}
}
