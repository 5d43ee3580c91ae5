/*
 * Handles a bullet striking a body collider. On levels 1 or 2, or when the struck root is not
 * tagged Enemy, it ends the round through GamePlayController.Failed. Otherwise an Enemy with
 * Status has any hoMove paused and plays "bodyshot" once. The shot is counted, 40 Points are
 * added, "Body Shot" is shown and the bullet's damage goes to Status. Hit audio and the base OnHit
 * follow.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter
{

	
	private int lvlNo;
	
	public Hit_Body()
	{

	}
	private void Start()
	{
		lvlNo = PlayerPrefs.GetInt("LevelNo");	
	}

	public override void OnHit (RaycastHit hit , AS_Bullet bullet)
	{
		
		Debug.Log(lvlNo);
		// Levels 1 and 2 fail on any body hit, and on later levels only a non-Enemy root fails.
		// For example, LevelNo 2 with an Enemy root still calls Failed.
		if (PlayerPrefs.GetInt("LevelNo") == 1 || PlayerPrefs.GetInt("LevelNo") == 2 || RootObject.tag != "Enemy") {
			
			Debug.Log(RootObject.name);
				GameObject.FindWithTag("GameController2").GetComponent<GamePlayController>().Failed();
		}
		else {
			if(RootObject.GetComponent<Status>())
			{
				if(RootObject.GetComponent<hoMove>())
				{
					RootObject.GetComponent<hoMove>().Pause();
						// Above level 3 the Animation is taken from the root's first child instead
						// of the root. WrapMode.Once stops the clip after one play.
						if (PlayerPrefs.GetInt("LevelNo") > 3) {
							RootObject.transform.GetChild(0).GetComponent<Animation>().wrapMode = WrapMode.Once;
							RootObject.transform.GetChild(0).GetComponent<Animation>().Play("bodyshot",PlayMode.StopAll);
						}
						else {
							RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
							RootObject.GetComponent<Animation>().Play("bodyshot",PlayMode.StopAll);
						}
				}
				else
				{
					if (PlayerPrefs.GetInt("LevelNo") > 3) {
						RootObject.transform.GetChild(0).GetComponent<Animation>().wrapMode = WrapMode.Once;
						RootObject.transform.GetChild(0).GetComponent<Animation>().Play("bodyshot",PlayMode.StopAll);
							}
					else {
						RootObject.GetComponent<Animation>().wrapMode = WrapMode.Once;
						RootObject.GetComponent<Animation>().Play("bodyshot",PlayMode.StopAll);
					}
				}
				GamePlayController.bodyShots++;
				PlayerPrefs.SetInt ("Points" , PlayerPrefs.GetInt("Points") +40);
				GameObject.FindWithTag("GameController").transform.GetComponent<GamePlayUIController>().ShowShotText("Body Shot");
				// Up to level 3, the BoxColliders on the first three children of this collider's
				// parent are turned off, so those zones take no further raycast hits.
				if (PlayerPrefs.GetInt("LevelNo") <= 3) {
						           gameObject.transform.parent.GetChild(0).GetComponent < BoxCollider > ().enabled = false;
					               gameObject.transform.parent.GetChild(1).GetComponent < BoxCollider > ().enabled = false;
					               gameObject.transform.parent.GetChild(2).GetComponent < BoxCollider > ().enabled = false;
						   		}
				// Random.Range with int arguments excludes the upper bound, so the third argument
				// is 0 or 1.
				RootObject.transform.GetComponent<Status>().ApplyDamage(bullet.Damage,bullet.transform.forward  *bullet.HitForce,Random.Range(0,2));
				
			}
			AddAudio(hit.point);
			
			base.OnHit(hit , bullet);
				Debug.Log("hit name is = "+hit);
		}
	}
	

}
