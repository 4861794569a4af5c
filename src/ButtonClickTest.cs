/*
 * In Start, adds a click listener to this object's Button that finds a MessagePlayer and a
 * MessageGroup in the scene and plays the group.
 */
using Dalnoren.Narration;
using UnityEngine;
using UnityEngine.UI;
 
public class ButtonClickTest : MonoBehaviour {
 
		void Start () 
		{
			GetComponent<Button> ().onClick.AddListener (delegate () {
				FindObjectOfType<MessagePlayer>().Play(FindObjectOfType<MessageGroup>());
			});
		}
 
		void Update () {
		
		}
}
