// Stand-in for the UI library the menus use (UIButton, UIToggle, UILabel, EventDelegate): a click
// reaches a widget as the message "OnClick", which an enabled widget answers by running its list.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback callback;

	public EventDelegate(Callback call) { callback = call; }

	public void Execute() { callback(); }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate d in list.ToArray()) {
			d.Execute();
		}
	}

	/// <summary>Replaces the list's delegates with this one.</summary>
	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		list.Add(new EventDelegate(callback));
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	protected virtual void OnClick() { EventDelegate.Execute(onClick); }
}

public class UIToggle : MonoBehaviour
{
	/// <summary>Runs when a click flips the value.</summary>
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public bool value;

	protected virtual void OnClick()
	{
		value = !value;
		EventDelegate.Execute(onChange);
	}
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}
