// Stand-in for the engine's UI module (UnityEngine.Events and UnityEngine.UI): buttons, toggles,
// texts and images as plain components. The host clicks a button through its onClick event.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke()
		{
			foreach (UnityAction call in calls.ToArray()) {
				call();
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class UIBehaviour : MonoBehaviour
	{
		public bool IsActive() { return isActiveAndEnabled; }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}

	public class Graphic : UIBehaviour { }

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public float fillAmount = 1;
	}

	public class CanvasScaler : UIBehaviour
	{
		public float matchWidthOrHeight;
	}
}
