/*
 * Plays named clips through two pools of AudioSource copies, one for background music and one for
 * effects. Clips are loaded from Resources under Sound/ on first use and cached as
 * ZGameClass.AudioValue entries. Each play takes an idle source from the matching pool or clones
 * the template haveAudioSource. The on/off setting for each kind is read from and saved through
 * ZGameClass. The static zSound points to the instance that ran Awake most recently.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ZSound : MonoBehaviour
{
	public ArrayList haveClip = new ArrayList();
	public List<AudioSource> haveBgSource = new List<AudioSource>();
	public List<AudioSource> haveFxSource = new List<AudioSource>();
	public AudioSource haveAudioSource;
	public bool closeSound;

	protected int bgState = -1;
	protected int fxState = -1;

	protected int stopIndext = 1;

	public static ZSound zSound;

	/// <summary>
	/// Loads both settings in Awake, so they are ready before any Start runs. closeSound is forced
	/// off on iPhone, so the listener is never disabled there.
	/// </summary>
	private void Awake()
	{
		zSound = this;

		GetSourceState( SourceType.Bg );
		GetSourceState( SourceType.Fx );

		if( Application.platform == RuntimePlatform.IPhonePlayer )
			closeSound = false;
	}

	void Start()
	{
		if( closeSound )
		{
			AudioListener Listener = GetComponent( "AudioListener" ) as AudioListener;
			if( Listener )
				Listener.enabled = false;
			
		}
	}

	public int GetFxState()
	{
		return fxState;
	}


	public float PlaySound( string Name )
	{
		return PlaySound( Name, false, SourceType.Fx );
	}

	/// <summary>
	/// Returns the clip length in seconds. Returns 0 when the sound type is switched off, when
	/// stopIndext is 0, or when no clip with that name can be loaded. Looping sounds play at half
	/// the template volume. On a cache miss the clip is loaded and added to the list, so later
	/// calls find it there.
	/// </summary>
	public float PlaySound( string Name, bool IsLoop, SourceType StateType )
	{
		if( ( StateType == SourceType.Bg && bgState == 0 ) ||
		   ( StateType == SourceType.Fx && fxState == 0 ) || stopIndext == 0 )
			return 0f;

		AudioSource FxSource = GetAudioSource( StateType );

		FxSource.loop = IsLoop;
		FxSource.volume = haveAudioSource.volume;
		if ( IsLoop )
		{
			FxSource.volume = FxSource.volume * 0.5f;
		}

		ZGameClass.AudioValue SoundValue;

		for( int i = 0; i < haveClip.Count; i++ )
		{
			SoundValue = (ZGameClass.AudioValue)( haveClip[i] );

			if( SoundValue.name == Name )
			{
				FxSource.clip = SoundValue.clip;

				FxSource.Play();

				return SoundValue.clip.length;
			}
		}

		SoundValue.name = Name;

		UnityEngine.Object loadClip = Resources.Load( "Sound/" + Name );
		if( loadClip != null )
		{

			SoundValue.clip = (AudioClip)loadClip;

			haveClip.Add( SoundValue );

			if( SoundValue.name == Name )
			{
				FxSource.clip = SoundValue.clip;

				FxSource.Play();

				return SoundValue.clip.length;
			}
		}

		return 0f;
	}

	/// <summary>
	/// Scans the whole pool and keeps the last idle source it finds. Only when every source is
	/// playing, or the pool is empty, does it clone the template, place the clone beside it and add
	/// it to the pool. Pools therefore only grow.
	/// </summary>
	public AudioSource GetAudioSource( SourceType StateType )
	{
		AudioSource FxSource = null;
		
		bool IsCreate = false;

		switch( StateType )
		{
		case SourceType.Bg:
			for ( int i = 0; i < haveBgSource.Count; i++ )
			{
				if ( !haveBgSource[i].isPlaying )
				{
					FxSource = haveBgSource[i];
					IsCreate = true;
				}
			}
			break;
		case SourceType.Fx:
			for ( int i = 0; i < haveFxSource.Count; i++ )
			{
				if ( !haveFxSource[i].isPlaying )
				{
					FxSource = haveFxSource[i];
					IsCreate = true;
				}
			}
			break;
		}

		if ( !IsCreate )
		{
			FxSource = Instantiate( haveAudioSource ) as AudioSource;
			FxSource.transform.parent = haveAudioSource.transform.parent;
			FxSource.transform.position = haveAudioSource.transform.position;

			switch( StateType )
			{
			case SourceType.Bg:
				haveBgSource.Add( FxSource );
				break;
			case SourceType.Fx:
				haveFxSource.Add( FxSource );
				break;
			}
		}

		return FxSource;
	}

	/// <summary>
	/// Turning background music on resumes every source in its pool. Turning effects on only
	/// changes the setting, so effects start again with the next PlaySound.
	/// </summary>
	public void SetSourceState( SourceType StateType, int SourceState )
	{
		switch( StateType )
		{
		case SourceType.Bg:

			bgState = SourceState;
			ZGameClass.SetBgState( SourceState );

			if( SourceState == 0 )
				PauseSound( haveBgSource );
			else
				PlaySound( haveBgSource );
			break;
		case SourceType.Fx:
			
			fxState = SourceState;
			ZGameClass.SetFxState( SourceState );

			if( SourceState == 0 )
				PauseSound( haveFxSource );
			break;
		}
	}

	private void PlaySound( List<AudioSource> StateSource )
	{
		for( int i = 0; i < StateSource.Count; i++ )
		{
			StateSource[i].Play();
		}
	}

	private void PauseSound( List<AudioSource> StateSource )
	{
		for( int i = 0; i < StateSource.Count; i++ )
		{
			StateSource[i].Pause();
		}
	}

	/// <summary>
	/// Stops only background sources whose current clip has this name.
	/// </summary>
	public void StopSound( string Name )
	{
		for( int i = 0; i < haveBgSource.Count; i++ )
		{
			if( haveBgSource[i].clip.name == Name )
			{
				haveBgSource[i].Stop();
			}
		}
	}

	/// <summary>
	/// -1 means not loaded yet; the first call reads the value through ZGameClass.
	/// </summary>
	public int GetSourceState( SourceType StateType )
	{
		switch( StateType )
		{
		case SourceType.Bg:
			if( bgState == -1 )
				bgState = ZGameClass.GetBgState();

			return bgState;
		case SourceType.Fx:
			if( fxState == -1 )
				fxState = ZGameClass.GetFxState();

			return fxState;
		}

		return -1;
	}

	public void SetSoundState( int State )
	{
		switch (State)
		{
		case 0:
			for( int i = 0; i < haveBgSource.Count; i++ )
				haveBgSource[i].Pause();

			break;
		case 1:
			for( int i = 0; i < haveBgSource.Count; i++ )
				haveBgSource[i].Play();
			break;
		}

	}

	/// <summary>
	/// Unlike SetSoundState, it resumes only when background music is enabled, so a resume never
	/// plays music the player switched off.
	/// </summary>
	public void TrySoundState( int State )
	{
		switch (State)
		{
		case 0:
			for( int i = 0; i < haveBgSource.Count; i++ )
				haveBgSource[i].Pause();
			break;
		case 1:
			if (bgState == 1)
			{
				for( int i = 0; i < haveBgSource.Count; i++ )
					haveBgSource[i].Play();
			}
			break;
		}
	}
}
