/*
 * Has the same click, buffer and speed handling as the character controller: category buttons set
 * cat, clip buttons play cat plus clip, and buffer buttons store or replay Animator states by
 * their own names. Speed edits wait in changespeed until Update copies them to the Animator.
 * Unlike that controller, Start here does not fetch anim, pos or rot, so anim must be assigned in
 * the Inspector before any click or speed change.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ZALVITIA{
	public class button_P : MonoBehaviour {

		public string data;
		private int clickcount;
		public Animator anim;
		public GameObject player;
		public Vector3 pos;
		public Quaternion rot;
		public string animn,cat,clip;
		public bool editlabel,changespeed;
		public bool emptybuffer;
		public float speed=1;
		public float st,shuffletime=30;
		public bool AUTOSHUFFLE;
		public int rcnt=1;
		public GameObject panel1,panel2,panel3;
		public GameObject evpl,slider,sllabel;
		public GameObject robos;
		public Sprite butnimg,emspr;
		public AudioSource aud;
		public string roboname;
		public bool toglPlayMix;
		public GameObject sp,spdy,plyr,curplyr;
		public GameObject[] plyrs;
		public int pcount;

		public void switchplyr()
		{
			sp=Instantiate(spdy,curplyr.transform.position,curplyr.transform.rotation)as GameObject;
			curplyr.SetActive(false);
		}

		// Use this for initialization
		void Start () {

			curplyr=GameObject.Find("Alpha@Alpha_1");
			// Starting from 1, rcnt is 2 after Start, which picks the first Alpha@Alpha_ object
			// played to.
			rcnt++;
			pcount++;

		}
		// Update is called once per frame
		void Update () {
			// Copies robos to recorder.plyr each frame.
			recorder.plyr=robos;
			if(changespeed)
			{
				anim.speed=speed;
				changespeed=false;
				print("speed chhanged");
				data=(speed).ToString();
				print(speed);
			}



		}

		public void OnValueChanged(float cspeed) {

			// Uses the slider's own value. The passed cspeed is only logged.
			speed=slider.GetComponent<Slider>().value;
			sllabel.GetComponent<Text>().text="Speed : "+ speed.ToString(); 
			changespeed=true;
			print(cspeed);
		}

		void OnGUI(){

			GUI.Box (new Rect(0, 10, 75, 50), (data));
		}
		public void clicked(string buttonID){
			aud.Play();
			GameObject selected = EventSystem.current.currentSelectedGameObject;
			string id=selected.name;
			// Clears a buffer-tagged button when emptying is armed, and disarms it after one
			// clear.
			if(selected.tag=="buffer" && emptybuffer)
			{
				print("emptying buffer");
				selected.name="buffer";
				selected.GetComponent<Image>().sprite=emspr;
				emptybuffer=false;
			}
			else if(selected.name=="117_"||selected.name=="134_"||selected.name=="105_"||selected.name=="131_"||selected.name=="135_"||selected.name=="100_")
			{
				cat=selected.name;
				print (cat);
				print("pressed");

				roboname="Alpha@Alpha_1";
				robos= GameObject.Find(roboname);
				plyr=robos;


			}
			else if (selected.name=="pause"){

				// Near zero rather than zero. Update applies it on the next frame.
				speed=0.001f;
				changespeed=true;
			}
			else if (selected.name=="exit"){

				Application.Quit();
			}else if(selected.name=="emptybuffer")
			{

				if(!emptybuffer)
				{
					emptybuffer=true;
				}
			}
			else
			{

				print ("calling playanim");
				clip=selected.name;
				// Example: cat 131_ plus clip 7 gives 131_7, which plays only if the Base Layer
				// has that state.
				animn=cat+clip;
				playAnim(animn);
			}


			print (id);
			data=id;
			clickcount++;
			if(editlabel==true){

				selected.GetComponentInChildren<Text>().text="clicked";
			}
		}
		public void buffer(){


			GameObject selected = EventSystem.current.currentSelectedGameObject;



			if(selected.name!="buffer" && emptybuffer)
			{
				emptybuffer=false;
				selected.name="buffer";
				selected.GetComponentInChildren<Text>().text=selected.name;
				selected.GetComponent<Image>().sprite=emspr;
			}
			else{
				// Replays the stored state when the button name is one. Otherwise the button
				// records animn as its new name and label.
				if(anim.HasState(anim.GetLayerIndex("Base Layer"),Animator.StringToHash(selected.name)))
				{
					anim.CrossFade(selected.name,0.0001f);

				}else if(anim.HasState(anim.GetLayerIndex("Base Layer"),Animator.StringToHash(animn))) {

					selected.name=animn;
					selected.GetComponentInChildren<Text>().text="Id#"+selected.name;
					selected.GetComponent<Image>().sprite=butnimg;
				}
			}
		}
		public  void playAnim(string animName){
			if(anim.HasState(anim.GetLayerIndex("Base Layer"),Animator.StringToHash(animName)))
			{

				AnimatorStateInfo animatorState = anim.GetNextAnimatorStateInfo(anim.GetLayerIndex("Base Layer"));

				anim.speed=50f;
				anim.Play(Animator.StringToHash(animName),0,0.00f);
				anim.speed=0f;
				anim.speed=speed;
				if(toglPlayMix==true)
				{

					// Advances to the next Alpha@Alpha_ object only while the mix toggle is on.
					rcnt++;

				}
				roboname="Alpha@Alpha_"+rcnt.ToString();
				robos= GameObject.Find(roboname);
				curplyr=robos;
				plyr=robos;
				robos.GetComponent<playcurrentclip>().playall(animn,anim.speed);

				// Example: rcnt at 10 after the lookup is reset to 1, so the range used stays 2 to
				// 10.
				if(rcnt>=10)
				{
					rcnt=1;
				}
				animatorState = anim.GetNextAnimatorStateInfo(anim.GetLayerIndex("Base Layer"));
				data="pl:"+animatorState.length.ToString();
			}

		}

		public void togleplaymix()
		{
			toglPlayMix=!toglPlayMix;
		}
	}
}
