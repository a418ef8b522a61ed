using UnityEngine;

public class ClockParticle : MonoBehaviour {
	
	// mini max time range which is in seconds
	public float startTime;
	
	
	private ParticleSystem myParticleSystem;
	
	public float minTimePeriod = 15; 
	public float maxTimePeriod = 20;	
	// Use this for initialization
	void Start(){
		myParticleSystem = particleSystem;
		Invoke("PlayParticle",startTime);
	}
	
	void PlayParticle(){
		// Play Particles
		if(myParticleSystem != null){
			myParticleSystem.Play(true);	
			}		
		
		float invokTime = Random.Range(minTimePeriod,maxTimePeriod);					
		Invoke("PlayParticle",invokTime);		
	}

	void OnDisable(){
		CancelInvoke();	
	}
}
