/// <summary>
/// Freezes the game from Init by setting timeScale to 0, then counts down on RealTime and shows the
/// remaining seconds on this object's UILabel; at zero it restores timeScale to 1, ends the wave
/// manager's camera effect, clears the player's MoveSkip and hides itself.
/// </summary>
public class UCountUI : UnityEngine.MonoBehaviour {
	public bool bInit;
	private float  Count_Time;		// 倒计时

	private void Start() {
	}

	// 倒计时
	private void Update() {
		if ( bInit ) {
			UnityEngine.Debug.Log( "Count_Time" + Count_Time + "=RealTime.time" + RealTime.time );

			if ( Count_Time <= RealTime.time ) {
				bInit = false;

				UnityEngine.Debug.Log( "timeScale" );
				UnityEngine.Time.timeScale = 1.0f;

				if ( null !=GameStageManager.Get.WaveMng ) {
					GameStageManager.Get.WaveMng.endCameEffect();
				}

				Global.PlayerActor().MoveSkip = false;
				NGUITools.SetActive( gameObject,false );
			}else {
				// Adding 0.5 before the int cast rounds to the nearest second: 2.3 s left shows
				// "2", 2.6 s shows "3".
				float  nTime = (Count_Time - RealTime.time) + 0.5f;
				UILabel uiLabel = GetComponent<UILabel>();
				uiLabel.text = ( (int)nTime ).ToString();
			}
		}
	}

	/// <summary>
	/// 倒计时
	/// </summary>
	/// <param name="t">时间</param>
	public void Init( float  t ) {
		UnityEngine.Debug.Log( "Time0" );
		UnityEngine.Time.timeScale = 0;
		Count_Time = RealTime.time + t;
		bInit = true;
		// Runs one tick now so the label is filled before the next frame.
		Update();
	}
}
