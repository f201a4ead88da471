/*
 * Counts the shared static seconds down from 10 while Boundaries_Script.outOfBoundary is set,
 * stopping at 0, and resets it to 10 once back inside.
 */
using UnityEngine;
using System.Collections;

public class Timer_csharp : MonoBehaviour 
{
	public static float seconds = 10;
	private float miliseconds = 0;
	public AudioClip tiktikSound; 
	private bool ticTic;
	

	void Update()
	{
		if(Boundaries_Script.outOfBoundary){
			if(miliseconds <= 0)
			{
				if(seconds <= 0) {
				}else if(seconds >= 0){
					seconds--;
				}  
				// deltaTime * 100 drains 100 per second, so seconds drops once per second.
				miliseconds = 100;
			}		
			miliseconds -= Time.deltaTime * 100;
		}else{
			seconds =10;
		}
		
		if(seconds <= 100 && ticTic == false){
			ticTic = true;
			StartCoroutine(TimeTicToc());
		}
	}
	
	IEnumerator TimeTicToc (){
		yield return new WaitForSeconds(1.0f);
		ticTic = false;
	}
}
