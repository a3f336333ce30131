/*
 * Moves a UISlider from its current value to a target rate over direct_time seconds of unscaled
 * real time, then sets it to the exact target. SetGauge works out a constant speed from the gap,
 * and Update applies that speed each frame until the time is used up.
 */
using UnityEngine;

public class UGaugeDirect : MonoBehaviour {

    UISlider slider = null;
    public float start_value = 1.0f;
    float target_rate = 1.0f;
    public float direct_time = 2.0f;
    float gauge_speed = 0.0f;
    float elaped_time = 0.0f;

    bool bSet = false;

    void Awake()
    {
        slider = GetComponent<UISlider>();
    }

    // Shown again (a boss gauge for the next boss), it starts from start_value.
    void OnEnable()
    {
        if (null != slider)
            slider.value = start_value;
        bSet = false;
    }

    void Update()
    {
        if (null == slider)
            return;

        if (false == bSet)
            return;

        // An exact float compare, so this exit only fires when the value already equals the
        // target; otherwise the elapsed-time check below ends the move.
        if (target_rate == slider.value)
            return;

        elaped_time += RealTime.deltaTime;

        // Subtracting a negative speed raises the slider, so the same code also fills the gauge
        // upward.
        slider.value -= gauge_speed * RealTime.deltaTime;

        if (elaped_time >= direct_time)
        {
            slider.value = target_rate;
            bSet = false;
        }
    }

    public void SetGauge(float rate)
    {
        if (null == slider)
        {
            slider = GetComponent<UISlider>();
        }
        float cur_value = slider.value;

        target_rate = rate;
        // value가 작아져야 해서 역연산
        float diff = cur_value - target_rate;
        // Worked example: from 1.0 to 0.4 over 2 s gives a speed of 0.3 per second; from 0.4 to
        // 1.0 gives -0.3, and the slider rises.
        gauge_speed = diff / direct_time;
        elaped_time = 0.0f;
        bSet = true;
        // The direct call takes the first step in this same frame; in a frame where Unity also
        // calls Update, two steps are applied.
        Update();
    }
}
