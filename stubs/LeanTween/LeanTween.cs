// Stand-in for the LeanTween library, which no package registry serves: only LTRect and move.
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}

public static class LeanTween
{
	/// <summary>
	/// Moves the rect in a straight line to the point over the given seconds of game time.
	/// </summary>
	public static void move(LTRect ltRect, Vector2 to, float time)
	{
		GameObject tween = new GameObject("LeanTween");
		Object.DontDestroyOnLoad(tween);
		LTMove move = (LTMove)tween.AddComponent(typeof(LTMove));
		move.ltRect = ltRect;
		move.from = new Vector2(ltRect.rect.x, ltRect.rect.y);
		move.to = to;
		move.time = time;
	}
}

public class LTMove : MonoBehaviour
{
	public LTRect ltRect;
	public Vector2 from, to;
	public float time, passed;

	void Update()
	{
		passed += Time.deltaTime;
		float done = passed >= time ? 1f : passed / time;
		ltRect.rect.x = from.x + (to.x - from.x) * done;
		ltRect.rect.y = from.y + (to.y - from.y) * done;
		if (done == 1f)
			Destroy(gameObject);
	}
}
