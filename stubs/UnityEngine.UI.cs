// Stand-in for Unity's UI (UnityEngine.UI): the members that the game's scripts and the example call.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
		public int resizeTextMaxSize;
		public bool resizeTextForBestFit;
		public HorizontalWrapMode horizontalOverflow;
	}

	public class Image : Behaviour {
		public Sprite overrideSprite;
	}

	public class Slider : Behaviour {
		/// <summary>
		/// Not clamped here; Unity's Slider keeps its value within minValue and maxValue, 0 to 1 by
		/// default.
		/// </summary>
		public float value;
	}
}
