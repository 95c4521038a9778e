using UnionAssets.FLE;

namespace UnionAssets.FLE {
	public delegate void DataEventHandlerFunction( CEvent e); //to be processed by data  Event
	/// <summary>
	/// Parameterless form for handlers that need no CEvent data.
	/// </summary>
	public delegate void EventHandlerFunction();
}
