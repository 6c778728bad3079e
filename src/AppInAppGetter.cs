/*
 * Holds the downloaded cross-promotion entries as static state shared by the loaders and the ad
 * views. A loader first calls a SetLength method, which records the zone's size and allocates a
 * new array, and then pushes entries one at a time. Each getter returns null while its zone length
 * is zero. Zone AC and the end zone always serve their first slot. Zone B picks a random slot, and
 * on every second call it rerolls so the slot differs from the one it remembered. Because every
 * member is static, the state outlives scene loads and is shared by all instances.
 */
using UnityEngine;
using System;

/// <summary>
/// Pairs a store id string, possibly a comma-separated list of ids, with its sprite.
/// </summary>
[Serializable]
public class GameInit{

	public string link;

	public Sprite imgShow;

	public GameInit(){

	}

	public GameInit(string linkNew, Sprite sprite){
		link = linkNew;
		imgShow = sprite;
	}

	public string GetLink(){
		// link must not be null, because calling ToString on it would throw. The loaders push
		// string.Empty rather than null when a download fails.
		return link.ToString();
	}
	
	public Sprite GetImage(){
		return imgShow;
	}

	public void SetLink(string s){
		link = s;
	}

	public void SetImage(Sprite img){
		imgShow = img;
	}

	public void ShowInfo()
	{
	}
}


public class AppInAppGetter : MonoBehaviour {

	public static GameInit[] games_zoneAC = null;
	public static GameInit[] games_zoneB;

	public static GameInit[] games_zoneACEnd;

	public static float TimeDelayImage_ZoneAC = 0f;
	public static float TimeDelayImage_ZoneB = 0f;

	public static bool LoadAdsDone_ZoneAC = false;
	public static bool LoadAdsDone_ZoneB = false;

	public static int LengthZoneAC= 0;
	public static int LengthZoneB= 0;
	public static int LengthZoneACEnd= 0;

	private static int CountGameIDPush_ZoneAC = 0;
	private static int CountGameIDPush_ZoneACEnd = 0;
	private static int indexGame_ZoneACEnd = 0;
	private static int CountGameIDPush_ZoneB = 0;
	private static int indexGame_ZoneAC = 0;
	private static int indexGame_ZoneB = 0;
	private static int checkForReapeat = 0;
	private static int prevZoneUsed = 0;

	public static void SetLengthGameZoneACEnd(int length){
		LengthZoneACEnd = length;
		// Each call allocates a new empty array, so any entries pushed earlier are discarded.
		games_zoneACEnd = new GameInit[length];
	}

	public static void SetLengthGameZoneAC(int length){
		LengthZoneAC = length;
		games_zoneAC = new GameInit[length];
	}
	public static void SetLengthGameZoneB(int length){
		LengthZoneB = length;
		games_zoneB = new GameInit[length];
	}

	public static void PushGame_ZoneAC(string IdApp, Sprite imgAds){
		// Pushes fill slots in order. When the count reaches the length, the next push writes slot
		// 0 and leaves the count at 0. With length 2, successive pushes go to slots 0, 1, 0, 0, 1,
		// 0, 0, 1.
		if(CountGameIDPush_ZoneAC < LengthZoneAC)
		{
			games_zoneAC[CountGameIDPush_ZoneAC] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneAC++;
		}
		else
		{
			CountGameIDPush_ZoneAC = 0;
			games_zoneAC[CountGameIDPush_ZoneAC] = new GameInit(IdApp, imgAds);
		}
	}
	public static void PushGame_ZoneACEnd(string IdApp, Sprite imgAds){
		if(CountGameIDPush_ZoneACEnd < LengthZoneACEnd)
		{
			games_zoneACEnd[CountGameIDPush_ZoneACEnd] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneACEnd++;
		}
		else
		{
			CountGameIDPush_ZoneACEnd = 0;
			games_zoneACEnd[CountGameIDPush_ZoneACEnd] = new GameInit(IdApp, imgAds);
		}
	}

	public static GameInit GetGame_ZoneACEnd(){
		// Returns null while the length is 0, and callers treat a null entry as having no ad.
		if (LengthZoneACEnd == 0) return null;
		return games_zoneACEnd[0];
	}

	public static void PushGame_ZoneB(string IdApp, Sprite imgAds){
		if(CountGameIDPush_ZoneB < LengthZoneB)
		{
			games_zoneB[CountGameIDPush_ZoneB] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneB++;
		}
		else
		{
			CountGameIDPush_ZoneB = 0;
			games_zoneB[CountGameIDPush_ZoneB] = new GameInit(IdApp, imgAds);
		}
	}

	public static GameInit GetGame_ZoneAC(){
		if( LengthZoneAC == 0) return null;
		return games_zoneAC[0];
	}

	public static GameInit GetGame_ZoneB(){
		if (LengthZoneB == 0) return null;
		// The integer overload of Range excludes its upper bound, so this yields 0 to 3.
		indexGame_ZoneB = UnityEngine.Random.Range(0,4);

		/**
		 * Code dam bao ko bi trung game khi show app recat
		 */
		checkForReapeat++;
		// checkForReapeat alternates between 1 and 2. On odd calls the pick is stored in
		// prevZoneUsed. On even calls the pick is rerolled from 0 to 2 until it differs from the
		// stored value. For example, if call 1 picks 3 and stores it, and call 2 also draws 3, any
		// reroll already differs.
		if(checkForReapeat == 2)
		{
			checkForReapeat = 0;
			while(indexGame_ZoneB == prevZoneUsed)
			{
				indexGame_ZoneB = UnityEngine.Random.Range(0,3);
			}
		}
		else
		{
			prevZoneUsed = indexGame_ZoneB;
		}

		return games_zoneB[indexGame_ZoneB];
	}
}
