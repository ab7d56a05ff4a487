/*
 * Plays a particle system and stops it once a given number of seconds has passed. Gold adds this
 * component to detached particles so they finish after the coin object is hidden.
 */
using UnityEngine;
using System.Collections;

public class ShowParticlesTime : MonoBehaviour {
    ParticleSystem showSystem;
    float endTime;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Stops the particles only once the time is up. The component itself stays attached
        // afterwards.
        if (Time.time > endTime && showSystem.isPlaying)
        {
            showSystem.Stop();
        }
	}
    public void SetSystem(ParticleSystem StateSystem)
    {
        showSystem = StateSystem;
    }
    /// <summary>
    /// SetSystem must be called first. For example, StartShow(1) plays now and stops about one
    /// second later.
    /// </summary>
    public void StartShow(float StateTime)
    {
        StartCoroutine("ShowTime", StateTime);
    }
    IEnumerator ShowTime(float StateTime)
    {
        showSystem.Play();
        endTime = Time.time + StateTime;
        yield return null;
    }
}
