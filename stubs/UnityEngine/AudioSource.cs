// Stand-in for Unity's AudioSource: plays nothing, and remembers what it was asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public List<string> played = new List<string> ();

		public void Play ()
		{
			played.Add (clip ? clip.name : "clip");
		}

		public void Play (ulong delay)
		{
			Play ();
		}

		public void PlayOneShot (AudioClip oneShot)
		{
			played.Add (oneShot ? oneShot.name : "null");
		}
	}
}
