// Stand-in for the two NGUI 2 widgets that the scripts use, UISlider and UILabel; NGUI is not here.
using UnityEngine;

public class UISlider : MonoBehaviour {
	public GameObject eventReceiver;
	public string functionName;
	float value;

	/// <summary>A changed value sends functionName(value) to eventReceiver.</summary>
	public float sliderValue {
		get { return value; }
		set {
			if (this.value == value) return;
			this.value = value;
			if (eventReceiver != null) eventReceiver.SendMessage(functionName, value);
		}
	}
}

public class UILabel : MonoBehaviour {
	public string text;
}
