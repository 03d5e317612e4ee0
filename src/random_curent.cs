/*
 * Plays the particle system in bursts: each play stops after one second and replays after a random
 * delay of 1 to 4 seconds.
 */
using UnityEngine;

public class random_curent: MonoBehaviour
{
	 ParticleSystem          ps;
	 float                    tp;
	 
	 void Start ()
	{
		ps = GetComponent<ParticleSystem>();
		ps.Stop();
		Merge();
	}
	void Merge()
	{
	 ps.Play();
	
	
	tp = Random.Range(1f,4f);
	
	Invoke("Sta",1);
	// Merge schedules itself again, so the cycle repeats for as long as the component exists.
	Invoke("Merge",tp);
	
	}
	void Sta()
	{
		ps.Stop();
	}
	
	
}
