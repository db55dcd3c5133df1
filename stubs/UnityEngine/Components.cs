// Stand-in for the Unity engine: sound, animation, rendering and physics components as plain state.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		/// <summary>
		/// Does nothing in this stub; Unity plays the clip once on this source.
		/// </summary>
		public void PlayOneShot (AudioClip clip)
		{
		}
	}

	public class Animation : Behaviour
	{
		string playing;

		/// <summary>
		/// Always returns true here, and IsPlaying stays true for the last name until another Play.
		/// Unity returns false when the clip is missing, and IsPlaying turns false when the clip
		/// ends.
		/// </summary>
		public bool Play (string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying (string animation)
		{
			return playing == animation;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque;
		public float brakeTorque;
	}
}
