/*
 * Handles a bullet striking a head collider, using the same fail rule as the body hit: levels 1
 * and 2, or a non-Enemy root, call Failed. Otherwise an Enemy with Status has any hoMove paused
 * and plays a one-shot clip. Points rise, and below level 4 the first three sibling colliders are
 * disabled. It then shows "Bravo!! Head Shot", counts a headshot and applies triple damage. Hit
 * audio and the base OnHit follow.
 */
using UnityEngine;

public class Hit_Head : AS_BulletHiter {

    private int lvlNo;

    public Hit_Head()
    {

    }

    private void Start()
    {
        // Start caches and logs the saved level, but OnHit reads PlayerPrefs again on each hit
        // instead of using lvlNo.
        lvlNo = PlayerPrefs.GetInt("LevelNo");
        Debug.Log(lvlNo);
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if (PlayerPrefs.GetInt("LevelNo") == 1 || PlayerPrefs.GetInt("LevelNo") == 2 || RootObject.tag != "Enemy")
        {

            GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed();
        }
        else
        {
            if (RootObject.GetComponent<Status>())
            {
                if (RootObject.GetComponent<hoMove>())
                {
                    RootObject.GetComponent<hoMove>().Pause();
                    // Above level 3 the clip comes from the root's first child and is "bodyshot".
                    // On level 3 the root's own "headshot" clip plays.
                    if (PlayerPrefs.GetInt("LevelNo") > 3)
                    {
                        RootObject.transform.GetChild(0).GetComponent<Animation>().wrapMode = WrapMode.Once;
                        RootObject.transform.GetChild(0).GetComponent<Animation>().Play("bodyshot", PlayMode.StopAll);
                    }
                    else
                    {
                        RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        RootObject.GetComponent<Animation>().Play("headshot", PlayMode.StopAll);
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("LevelNo") > 3)
                    {
                        RootObject.transform.GetChild(0).GetComponent<Animation>().wrapMode = WrapMode.Once;
                        RootObject.transform.GetChild(0).GetComponent<Animation>().Play("bodyshot", PlayMode.StopAll);
                    }
                    else
                    {
                        RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
                        RootObject.GetComponent<Animation>().Play("headshot", PlayMode.StopAll);
                    }
                }
                // Points rise by 30 here and by 30 again after the shot text, 60 per headshot in
                // all. With Points at 100 the result is 160.
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 30);
                // The test LevelNo < 4 selects the same levels as the body hitter's <= 3 test.
                if (PlayerPrefs.GetInt("LevelNo") < 4)
                {
                    gameObject.transform.parent.GetChild(0).GetComponent<BoxCollider>().enabled = false;
                    gameObject.transform.parent.GetChild(1).GetComponent<BoxCollider>().enabled = false;
                    gameObject.transform.parent.GetChild(2).GetComponent<BoxCollider>().enabled = false;
                }
                GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().ShowShotText("Bravo!! Head Shot");
                PlayerPrefs.SetInt("Points", PlayerPrefs.GetInt("Points") + 30);
                GamePlayController.headShots++;
                // Damage is three times the bullet's, so 25 becomes 75, and the force is the
                // bullet's forward direction scaled by HitForce. The third argument is fixed at 2.
                RootObject.transform.GetComponent<Status>().ApplyDamage(bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 2);

            }
            AddAudio(hit.point);

            base.OnHit(hit, bullet);
        }
    }

}
