namespace UnionAssets.FLE {
	/// <summary>
	/// The event passed to a DataEventHandlerFunction. No handler in the game reads anything from
	/// it.
	/// </summary>
	public class CEvent {
	}
}
