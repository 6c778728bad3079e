/*
 * Shows what the baby asks for. Most Think methods enable ThinkOJ with a sprite from thinkImgs.
 * Item requests also show the helper at the same index in HelpItems and enable the collider of the
 * matching Items entry, so that item can trigger its overlap script. The pairings are fixed by
 * hand: ThinkMilk1 uses index 0 with sprite 2, and ThinkChan uses 6 with sprite 8. ThinkDen uses
 * index 7 and shows no bubble. CloseThink hides the bubble once an item lands.
 */
using UnityEngine;

public class BabyThink : MonoBehaviour {
	public GameObject KhanquangcoOJ;
	
	//think
	public GameObject ThinkOJ;
	public SpriteRenderer BabyThinkImg;
	/// <summary>
	/// Read at indices 0 to 8, so at least nine sprites are needed.
	/// </summary>
	public Sprite[] thinkImgs;

	
	public GameObject AoOJ;
	

	/// <summary>
	/// Both arrays need at least eight entries, since ThinkDen reads entry 7.
	/// </summary>
	public GameObject[] HelpItems;
	public GameObject[] Items;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ThinkDen(){
		print ("ss");
		HelpItems [7].SetActive (true);
		Items [7].collider2D.enabled = true;
	}

	public void ThinkAo(){
		AoOJ.SetActive(true);

		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [0];
	}
	
	public void ThinkKhan(){
		KhanquangcoOJ.SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [1];
	}
	
	public void ThinkMilk1(){
		HelpItems [0].SetActive (true);
		Items [0].collider2D.enabled = true;
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [2];
	}

	public void ThinkNho(){
		Items [1].collider2D.enabled = true;
		HelpItems [1].SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [3];
	}
	public void ThinkKhangiay(){
		Items [2].collider2D.enabled = true;
		HelpItems [2].SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [4];
	}

	public void ThinkMilk2(){
		Items [3].collider2D.enabled = true;
		HelpItems [3].SetActive (true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [5];
	}

	public void ThinkTrong(){
		Items [4].collider2D.enabled = true;
		HelpItems [4].SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [6];
	}

	public void ThinkTi(){
		Items [5].collider2D.enabled = true;
		HelpItems [5].SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [7];
	}

	public void ThinkChan(){
		Items [6].SetActive(true);
		Items [6].collider2D.enabled = true;
		HelpItems [6].SetActive(true);
		ThinkOJ.SetActive(true);
		BabyThinkImg.sprite = thinkImgs [8];
	}

	public void CloseThink(){
		ThinkOJ.SetActive(false);
	}
}
