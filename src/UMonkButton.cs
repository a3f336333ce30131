using UnityEngine;

public class UMonkButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Click()
	{
		// Only a player with a PlayerZaha component reacts to this button.
		PlayerZaha zaha = Global.PlayerActor().gameObject.GetComponent<PlayerZaha>();
		if(null == zaha)
		{
			return;
		}


		zaha.ExplosionCharm();

	}
}
