/*
 * Splits one overall health rate across a row of heart sliders, each animated by its own
 * UGaugeDirect. Init shows the first Heart sliders found among the children, hides the rest and
 * keeps the shown ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class UHeart : MonoBehaviour {

    int Heart_Count = 0;

    List<UISlider> active_heart = new List<UISlider>();

    void Start () {
	    
	}
	
	void Update () {
	    
	}

    public void Init(int Heart)
    {
        Heart_Count = Heart;

        UISlider[] hearts = gameObject.GetComponentsInChildren<UISlider>();
        int HeartCount = 1;
        foreach( UISlider target in hearts )
        {
            // Worked example: Heart = 3 with five child sliders shows and keeps the first three
            // and hides the last two.
            if (Heart_Count >= HeartCount)
            {
                target.gameObject.SetActive(true);
                active_heart.Add(target);
            }
            else
            {
                target.gameObject.SetActive(false);
            }

            HeartCount++;
        }
    }

    public void SetValue( float rate )
    {
        if (0 == active_heart.Count)
            return;
        
        float one_rate = 1.0f / Heart_Count;
        for (int i = 0; i < Heart_Count; ++i)
        {
            UGaugeDirect direct = active_heart[i].GetComponent<UGaugeDirect>();
            // Each heart covers one equal share of the rate. Worked example, 3 hearts at rate 0.5:
            // heart 0 gets min(1, 1.5) = 1, heart 1 gets (0.5 - 0.333) * 3 = 0.5, and heart 2 gets
            // -0.5, which goes to SetGauge unclamped.
            float set_rate = Mathf.Min( 1.0f, (rate - (one_rate * i)) * Heart_Count );
            direct.SetGauge(set_rate);
        }
    }
}
