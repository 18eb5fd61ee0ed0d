/*
 * A collectable coin that spins and is picked up on its first trigger contact, then shrinks away.
 * If an assigned Timer fires first, the coin disappears along with its parent. A pickup plays the
 * parent's collision animation and the grab sound, raises Coin_Tick and switches rotationSpeed to
 * 7, which Update uses as the signal to start shrinking.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour
{
		
		private Timer coinDestroyTimer;
		public bool isDestroyMe;
		private int coinLaneType;
		public delegate void OnClickEvent(int q);
		public event OnClickEvent Coin_Tick;
		
		private float rotationSpeed;
		private bool collided;
		
		public bool IsRotate;
		
		private AudioClip sound_coinGrab;
		
		void Start ()
		{
				isDestroyMe = false;
				rotationSpeed = 2.0f;
				
				collided = false;
				sound_coinGrab = (AudioClip)Resources.Load ("Sounds/CoinGrab", typeof(AudioClip));
				// Start subscribes ToggleDestroy, so Coin_Tick has a handler when OnTriggerEnter
				// raises it, and isDestroyMe gets set.
				Coin_Tick += ToggleDestroy;
		
				transform.gameObject.AddComponent (typeof(AudioSource));
		}
		
		public void SetTimer (Timer time)
		{
				time.reset ();
				coinDestroyTimer = time;
		}
		
		public Timer GetTimer ()
		{
				return coinDestroyTimer;
		}
		
		public int GetLaneType ()
		{
				return coinLaneType;
		}
		
		public void SetLaneType (int t)
		{
				coinLaneType = t;
		}
		
		public void SetCollided (bool v)
		{
				if (!IsCollided ()) {
						collided = v;
						rotationSpeed = 7;
						if (v && PlayerPrefs.GetInt ("sound") == 1) {
								audio.Play (0);
						}
				}
				
		}
		
		public bool IsCollided ()
		{
				return collided;
		}
		
		void Update ()
		{
				if (IsRotate) {
						transform.Rotate (0, rotationSpeed, 0);
				}
				
				// At 0.009 per frame, a coin of scale 1 takes about 112 frames to go below zero,
				// and it is deactivated on the frame after.
				if (transform.localScale.x > 0 && rotationSpeed == 7) {
						transform.localScale = new Vector3 (transform.localScale.x - 0.009f, transform.localScale.y - 0.009f, transform.localScale.z - 0.009f);	
				} else if (transform.localScale.x < 0) {
						transform.gameObject.SetActive (false);
				}
		
				
				// The timeout only applies to coins not yet picked up, and with no Timer assigned
				// there is no timeout.
				if (!IsCollided () && coinDestroyTimer && coinDestroyTimer.Toggle ()) {
			
						isDestroyMe = true;
						
						transform.gameObject.SetActive (false);
						
						transform.parent.gameObject.SetActive (false);
		
				}
		}
		
		private void ToggleDestroy (int t)
		{
				isDestroyMe = true;
		}
		
		void OnTriggerEnter (Collider collider)
		{
		
				if (!IsCollided ()) {
						transform.parent.animation.Play ("CoinCollisionAnimation");
						audio.PlayOneShot (sound_coinGrab);
						Coin_Tick (1);
						SetCollided (true);
				}
		}
}
