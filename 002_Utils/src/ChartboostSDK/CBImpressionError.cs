/*
 * Impression error codes; ImpressionAlreadyVisible is pinned to 8, skipping 7, so the last two
 * members are 9 and 10.
 */
namespace ChartboostSDK
{
	public enum CBImpressionError
	{
		Internal,
		InternetUnavailable,
	    TooManyConnections,
	    WrongOrientation,
	    FirstSessionInterstitialsDisabled,
	    NetworkFailure,
	    NoAdFound,
	    ImpressionAlreadyVisible = 8,
	    NoHostActivity,
	    UserCancellation,
	}
}
