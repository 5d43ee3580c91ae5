/*
 * Handles a bullet striking a leg-zone collider. A root not tagged Enemy fails the round on any
 * level. For an Enemy root, the first three BoxColliders under this collider's parent are turned
 * off at once. If the root has Status, any hoMove is paused and "legshot" plays once on the root.
 * The hit then adds 70 Points, counts a leg shot, shows "Leg Shot" and applies triple damage,
 * followed by hit audio and the base OnHit.
 */
using UnityEngine;

public class Hit_Normal : AS_BulletHiter {

    private int lvlNo;
	
    public Hit_Normal()
    {
		
    }
    private void Start()
    {
        lvlNo = PlayerPrefs.GetInt("LevelNo");
    }

    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        if(RootObject.tag != "Enemy")
        {

                GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed();
            
        }
        else
        {

           
            // Unlike the head and body hitters, these colliders are disabled before the Status
            // check and on every level.
            gameObject.transform.parent.GetChild(0).GetComponent<BoxCollider>().enabled = false;
            gameObject.transform.parent.GetChild(1).GetComponent<BoxCollider>().enabled = false;
            gameObject.transform.parent.GetChild(2).GetComponent<BoxCollider>().enabled = false;
            
            if (RootObject.GetComponent<Status>())
           {
				if(RootObject.GetComponent<hoMove>())
				{
					RootObject.GetComponent<hoMove>().Pause();
						RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
						RootObject.GetComponent<Animation>().Play("legshot",PlayMode.StopAll);
				
				}
				else
				{
					RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
					RootObject.GetComponent<Animation>().Play("legshot",PlayMode.StopAll);
				}
				PlayerPrefs.SetInt ("Points" , PlayerPrefs.GetInt("Points") +70);
				GamePlayController.legShots++;
				GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().ShowShotText("Leg Shot");
                RootObject.transform.GetComponent<Status>().ApplyDamage(bullet.Damage * 3, bullet.transform.forward * bullet.HitForce, 2);

            }
            AddAudio(hit.point);

            base.OnHit(hit, bullet);
        }
    }


    /// <summary>
    /// Debug.Break pauses play in the editor each time any collider enters this trigger.
    /// </summary>
    void OnTriggerEnter(Collider other)
{
    Debug.Break();
    if(other.gameObject.tag  == "Finish")
    {
    }
}
}
