namespace YEngine
{
	/// <summary>
	/// A game-time timer. The first check starts it; a check fires once the given time has passed
	/// since the start, and the next check after that starts it again. Clearing timeFlagStart
	/// restarts it.
	/// </summary>
	public class CheckTime
	{
		public bool timeFlagStart;
		private double startSeconds;

		public bool CheckTimeCounter(float seconds)
		{
			double now = Engine.GameTime.TotalGameTime.TotalSeconds;
			if (!timeFlagStart)
			{
				timeFlagStart = true;
				startSeconds = now;
			}
			if (now - startSeconds >= seconds)
			{
				timeFlagStart = false;
				return true;
			}
			return false;
		}
	}
}
