// Stands in for the store asset's screen fader: an overlay whose alpha plays the queued steps in
// order, FadeIn towards 1, Pause holding, FadeOut towards 0, each over its time in seconds.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Fader : MonoBehaviour
{
	static Fader instance;
	// Each step is its target alpha, or -1 to hold, and its time.
	readonly Queue<float[]> steps = new Queue<float[]>();
	float from;
	float elapsed;
	public float alpha;

	/// <summary>
	/// Made on first use in the current scene.
	/// </summary>
	public static Fader Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject("Fader").AddComponent<Fader>();
			}
			return instance;
		}
	}

	public Fader FadeIn(float time = 1)
	{
		steps.Enqueue(new[] { 1, time });
		return this;
	}

	public Fader Pause(float time = 1)
	{
		steps.Enqueue(new[] { -1, time });
		return this;
	}

	public Fader FadeOut(float time = 1)
	{
		steps.Enqueue(new[] { 0, time });
		return this;
	}

	void Update()
	{
		if (steps.Count == 0)
		{
			return;
		}
		float[] step = steps.Peek();
		elapsed += Time.deltaTime;
		float done = step[1] > 0 ? Math.Min(1, elapsed / step[1]) : 1;
		alpha = step[0] < 0 ? from : from + (step[0] - from) * done;
		if (done >= 1)
		{
			steps.Dequeue();
			elapsed = 0;
			from = alpha;
		}
	}
}
