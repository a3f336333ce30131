/*
 * Animates a UISprite's fillAmount from its current value to a target over direct_time seconds.
 * SetGauge sets a constant per-second rate and starts the animation, and Update steps the fill
 * each frame until the time is up, then snaps it to the target.
 */
using UnityEngine;

public class UBossGaugeDirect : MonoBehaviour {

    UISprite GaugeSprite;
    public float start_value = 1f;                  // 시작 %
    float target_rate = 1f;                  // 목표 %
    float gauge_speed = 0f;             // 게이지 변하는 속도, 초당 속도

    public float direct_time = 2f;                // 연출 속도
    float elaped_time = 0f;             // 경과 시간

    bool bSet = false;

    void Awake()
    {
        GaugeSprite = this.GetComponent<UISprite>();
    }


    // Update is called once per frame
    void Update () {
        if (null == GaugeSprite) {
            return;
        }

        if (bSet == false) {
            return;
        }

        if (GaugeSprite.fillAmount == target_rate) {
            return;
        }

        elaped_time += RealTime.deltaTime;
        GaugeSprite.fillAmount -= (gauge_speed * RealTime.deltaTime);
        
        if (elaped_time >= direct_time) {
            GaugeSprite.fillAmount = target_rate;
            bSet = false;
        }
    }


    //--------------------------------
    public void SetGauge( float rate ) {
        if (null == GaugeSprite) {
            GaugeSprite = this.GetComponent<UISprite>();
        }

        float fvalue = GaugeSprite.fillAmount;
        target_rate = rate;
        float fvaluedif = fvalue - target_rate;
        // The speed is signed, so the subtraction in Update also raises the fill when the target
        // is higher; e.g. fill 1.0, target 0.4 and direct_time 2 give 0.3 per second.
        gauge_speed = fvaluedif / direct_time;

        elaped_time = 0f;
        bSet = true;

        Update();

    }
}
