/*
 * Boss health panel. SetEnable shows or hides every direct child and, when showing, puts the
 * parent boss's icon on the Portait sprite; SetRate splits one health ratio across three stacked
 * gauges.
 */
using UnityEngine;

public class UBossUI : MonoBehaviour {

    public BossActor ParentBoss
    {
        get;
        set;
    }

    // Use this for initialization
    void Start () {
	
	}


    // Update is called once per frame
    void Update () {
	
	}

    public void SetEnable( bool b ) {
        // Only direct children are toggled; the panel object itself stays active.
        for (int i = 0; i < this.gameObject.transform.childCount; i++ ) {
            Transform child = this.gameObject.transform.GetChild(i);

            child.gameObject.SetActive(b);

        }


        if( b ) {
            // 활성화되면 보스의 초상화 변경을 한다.
            GameObject objPortait = Global.GetChild(this.gameObject, "Portait");
            if (null != objPortait) {
                BossActor boss = ParentBoss;
                if (null != boss) {
                    UISprite spr_portait = objPortait.GetComponent<UISprite>();
                    if (null != spr_portait) {
                        spr_portait.spriteName = boss.Attribute_Boss.Icon_Name;
                    }


                }

            }

        }
    }


    public void SetRate( float v ) {
        // 3개의 게이지가 분할되어 있을 경우 체력 변경
        GameObject HP1 = Global.GetChild(this.gameObject, "HP_1");
        GameObject HP2 = Global.GetChild(this.gameObject, "HP_2");
        GameObject HP3 = Global.GetChild(this.gameObject, "HP_3");

        // Each bar covers a third of the ratio: HP_3 fills over 0 to 1/3, HP_2 over 1/3 to 2/3,
        // and HP_1 over 2/3 to 1; e.g. v 0.5 gives v1 0, v2 0.5 and v3 1.
        float v1 = Mathf.Min( 1f, Mathf.Max( 0f, ( v * 3f ) -2f ) ) ;
        float v2 = Mathf.Min(1f, Mathf.Max(0f, (v * 3f) - 1f));
        float v3 = Mathf.Min(1f, v * 3);

        // A bar may carry either gauge component or both, and each one present gets the same
        // value.
        UGaugeDirect dir = HP1.GetComponent<UGaugeDirect>();
        if (null != dir) {
            dir.SetGauge(v1);
        }

        UGaugeDirect dir2 = HP2.GetComponent<UGaugeDirect>();
        if (null != dir2) {
            dir2.SetGauge(v2);
        }

        UGaugeDirect dir3 = HP3.GetComponent<UGaugeDirect>();
        if (null != dir3) {
            dir3.SetGauge(v3);
        }

        UBossGaugeDirect bdir = HP1.GetComponent<UBossGaugeDirect>();
        if (null != bdir) {
            bdir.SetGauge(v1);
        }

        UBossGaugeDirect bdir2 = HP2.GetComponent<UBossGaugeDirect>();
        if (null != bdir2) {
            bdir2.SetGauge(v2);
        }

        UBossGaugeDirect bdir3 = HP3.GetComponent<UBossGaugeDirect>();
        if (null != bdir3) {
            bdir3.SetGauge(v3);
        }


    }
}
