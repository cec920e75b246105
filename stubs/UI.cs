// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): graphics, texts, images and buttons.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {

	public delegate void UnityAction ();

	// The listeners the scene wires.
	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) { listeners.Add (call); }

		public void Invoke () {
			foreach (UnityAction call in listeners.ToArray ()) call ();
		}
	}
}

namespace UnityEngine.UI {

	public class Graphic : MonoBehaviour {
		public Color color = Color.white;
	}

	public class Image : Graphic {
		public Sprite sprite;
	}

	public class Text : Graphic {
		public string text = "";
	}

	public class Button : MonoBehaviour {
		public UnityEvent onClick = new UnityEvent ();
	}
}
