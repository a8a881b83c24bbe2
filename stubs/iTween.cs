// Stands in for the iTween plug-in: a small working replacement for the one call the scripts make.
using UnityEngine;

/// <summary>Fades an object's material alpha to a value over a time, then removes itself.</summary>
public class iTween : MonoBehaviour {
	Material material;
	float from, to, start, length;

	public static void FadeTo(GameObject target, float alpha, float time) {
		iTween fade = target.AddComponent<iTween>();
		fade.material = target.renderer.material;
		fade.from = fade.material.color.a;
		fade.to = alpha;
		fade.start = Time.time;
		fade.length = time;
	}

	void Update() {
		float k = length <= 0 ? 1 : System.Math.Min(1, (Time.time - start) / length);
		Color c = material.color;
		c.a = from + (to - from) * k;
		material.color = c;
		if (k >= 1) Destroy(this);
	}
}
