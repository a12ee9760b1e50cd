// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): the components hold their values
// for the host to show and press. Not Unity.
using System.Collections.Generic;

namespace UnityEngine.Events {
	public delegate void UnityAction();

	public class UnityEvent {
		List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) {
			listeners.Add(call);
		}

		public void RemoveAllListeners() {
			listeners.Clear();
		}

		public void Invoke() {
			foreach (UnityAction call in listeners.ToArray()) call();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
		public Color color;
		public RectTransform rectTransform => (RectTransform)transform;
	}

	public class Slider : Component {
		public float value;
	}

	public class Toggle : Component {
		public bool isOn;
	}

	public class Button : Component {
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}
}
