// Stands in for the Unity engine: the built-in components that the scripts use, kept plain.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>A box at its transform, size given by the scene, turned with the object about y.</summary>
	public class Collider : Component {
		public Vector3 size = new Vector3(5, 5, 5);
		public bool isTrigger;
	}

	public class CharacterController : Collider {
		/// <summary>Moves on the ground plane by velocity × deltaTime unless that would run into a
		/// solid collider not already touched; then it stays and sends OnControllerColliderHit.</summary>
		public bool SimpleMove(Vector3 speed) {
			Vector3 step = new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			if (step.magnitude == 0) return true;
			Collider blocker = Physics.Blocker(this, step);
			if (blocker == null) transform.position = transform.position + step;
			else gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = blocker });
			return true;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		/// <summary>An impulse away from the centre, fading to nothing at the radius.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier, ForceMode mode) {
			Vector3 away = transform.position - position;
			float fade = 1 - away.magnitude / radius;
			if (fade > 0) velocity = velocity + away.normalized * (force * fade);
		}
	}

	public enum ForceMode { Force, Impulse }

	public class Texture : Object { }

	public class Material {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public Material material = new Material();

		internal override Component Copy() {
			Renderer r = (Renderer)base.Copy();
			r.material = new Material { color = material.color, mainTexture = material.mainTexture };
			return r;
		}
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Component {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public void Play(string clip) => playing = clip;
		public bool IsPlaying(string clip) => playing == clip;
		public AnimationState this[string clip] => states.TryGetValue(clip, out AnimationState s) ? s : states[clip] = new AnimationState();

		internal override Component Copy() {
			Animation a = (Animation)base.Copy();
			a.states = new Dictionary<string, AnimationState>();
			return a;
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public int plays;

		public void Play() {
			isPlaying = true;
			plays++;
		}
	}

	public class GUITexture : Component {
		public Texture texture;
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition);
	}

	public class TextMesh : Component {
		string shown = "";

		/// <summary>Each change is printed, so that a reader sees what the screen would show.</summary>
		public string text {
			get => shown;
			set {
				if (value != shown && Engine.Live(gameObject)) Engine.Print(name + ": " + value);
				shown = value;
			}
		}
	}

	/// <summary>The legacy particle animator: with autodestruct, the effect removes itself once shown.</summary>
	public class ParticleAnimator : MonoBehaviour {
		public bool autodestruct = true;

		void Start() {
			if (autodestruct) Destroy(gameObject, 1);
		}
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public class ControllerColliderHit {
		public Collider collider { get; internal set; }
	}
}
