// Stand-in for the NGUI widget kit: the widgets and tweens that src/ calls; nothing is drawn.
using UnityEngine;

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
	public float alpha = 1;  // kept as set, unclamped
	public void MakePixelPerfect() { }
	public override string ToString() => "UITexture " + (mainTexture?.name ?? "none") + ", alpha " + alpha.ToString("0.##");
}

public class UIDragObject : MonoBehaviour { }

public class UIImageButton : MonoBehaviour
{
	public bool isEnabled = true;
	public override string ToString() => "UIImageButton " + (isEnabled ? "enabled" : "disabled");
}

public class UITweener : MonoBehaviour
{
	public string played;  // "forward" or "reverse" once played

	public void PlayForward() => Play("forward");
	public void PlayReverse() => Play("reverse");

	void Play(string direction)
	{
		enabled = true;
		played = direction;
		Debug.Log("[tween] " + GetType().Name + " of " + name + " plays " + direction);
	}

	public override string ToString() => base.ToString() + (played == null ? "" : " played " + played);
}

public class TweenAlpha : UITweener { }
public class TweenScale : UITweener { }
public class TweenPosition : UITweener { }

public static class NGUITools
{
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}
