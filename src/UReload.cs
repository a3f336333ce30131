/*
 * Keeps a UI sprite above the player's head and shows reload progress in its fill. The point one
 * unit above the player goes through the main camera's viewport into the GUI camera's world space.
 * OnReload starts a timed fill from 0 to 1 that Update advances, OnShotReload sets the fill
 * directly, and Hide empties it.
 */
using UnityEngine;

public class UReload : MonoBehaviour {

	bool bOn = false;
	float Reload_Time;
	float Start_Time;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		PlayerActor player = Global.PlayerActor();
		if(null == player)
		{
			return;
		}


		Vector3 vec = player.transform.position;
		vec.y += 1.0f;
		Vector3 vPos = Camera.main.WorldToViewportPoint(vec);
		
		Camera cameraUI = NGUITools.FindCameraForLayer(LayerMask.NameToLayer("GUI"));
		// The same viewport coordinates are reused in the GUI camera, so the sprite lines up with
		// the player on screen.
		vPos            = cameraUI.ViewportToWorldPoint(vPos);     
		vPos.z          = 0.0f;
		this.transform.position = vPos;


		//재장전
		if(false == bOn)
			return;

		float passTime	= Time.time - Start_Time;
		

		UISprite sprite = this.gameObject.GetComponent<UISprite>();
		if(null != sprite)
		{
			// Example: Reload_Time 2 and 0.5 s passed give a fill of 0.25. Reaching 1 ends the
			// timed fill.
			sprite.fillAmount = Mathf.Min( 1.0f, (passTime)/Reload_Time);

			if(sprite.fillAmount == 1.0f)
			{
				bOn = false;
			}
		}

	}

	public void OnReload(float reload_time)
	{
		Reload_Time			= reload_time;
		Start_Time			= Time.time;

		UISprite sprite		= this.gameObject.GetComponent<UISprite>();
		if(null != sprite)
		{
			sprite.fillAmount = 0.0f;
		}

		bOn					= true;
	}

	public void OnShotReload(float rate)
	{
		UISprite sprite		= this.gameObject.GetComponent<UISprite>();
		if(null != sprite)
		{
			sprite.fillAmount		= rate;
			// A rate of exactly 1 is shown as an empty fill.
			if(sprite.fillAmount == 1.0f)
			{
				sprite.fillAmount = 0.0f;
			}
		}
	}

	public void Hide()
	{
		UISprite sprite		= this.gameObject.GetComponent<UISprite>();
		if(null != sprite)
		{
			sprite.fillAmount		= 0.0f;

		}
	
	}

}
