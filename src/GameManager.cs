/*
 * Shares game-wide flags, counters and the ad countdown between scenes through one lazily created
 * instance; the private constructor leaves Instance as the only access.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance = null;
	public bool b_machine=false;
	public Vector3 old_position;
	public bool rolling_reck_1=false;
	public bool rolling_reck_2=false;
	public bool rolling_cntrl_2=false;
	public bool rolling_cntrl_1=false;
	public bool b_rol=false;
	
	public bool b_created=false;
	
	public bool b_donut_cream=false;
	public bool b_donut_sprinks=false;
	public bool b_donut_strikers=false;
	public bool b_depth=false;
	public int i_donut_destry=0;
	public int i_eating=0;
	public bool isAdReady=false;
	public float TimerObject = 60;
	
	private GameManager ()
	{
		
	}
	public static GameManager Instance
		
	{
		get 
			
		{
			if(instance == null)
				
			{
				
				// Created on first access and never reset, so field values carry across scene
				// loads.
				instance = new GameManager();
				
			}
			
			return instance;
			
		}
	}
}
