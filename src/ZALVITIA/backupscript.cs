/*
 * Drives an animated character from UI buttons. Category buttons set a prefix. Other buttons add
 * their own name to it and play that Animator state. Buffer buttons store a state or replay it by
 * renaming themselves. Slider and pause changes are staged in speed and changespeed and applied on
 * the next Update. Each played clip is also passed to a scene object named Alpha@Alpha_ plus rcnt,
 * and data shows the last click or the clip length in an OnGUI box.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ZALVITIA{
	public class backupscript : MonoBehaviour {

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
			st=shuffletime;
			// Start reads anim, pos and rot from player, so player must be assigned before the
			// scene starts.
			anim=player.gameObject.transform.GetComponent<Animator>();
			pos= player.gameObject.transform.position;
			rot=player.gameObject.transform.rotation;
			anim.feetPivotActive=60;
			// With the default of 1, rcnt becomes 2 here, so playAnim first looks up Alpha@Alpha_2
			// unless the toggle raises it first.
			rcnt++;
			pcount++;

		}
		// Update is called once per frame
		void Update () {
			// recorder.plyr is reassigned every frame from robos, so it follows whichever object
			// the latest click found.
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

			// The slider is read directly, and cspeed is only printed.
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
			// A button tagged buffer is reset to the name buffer and the empty sprite instead of
			// being played, but only while emptying is armed.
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
				// Example: pressing 117_ and then a button named 4 gives animn 117_4. With no
				// category pressed first, cat is null and animn is just the clip name.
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
			// The button name replays when it is a Base Layer state. Otherwise the last animn is
			// saved by renaming the button, so the name itself holds the stored value.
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
				// Restarts the state at normalized time 0. The speed ends up at the current speed
				// value.
				anim.Play(Animator.StringToHash(animName),0,0.00f);
				anim.speed=0f;
				anim.speed=speed;
				if(toglPlayMix==true)
				{
					
					// Example: with the toggle on and rcnt at 9, rcnt becomes 10 and
					// Alpha@Alpha_10 is told to play. rcnt then wraps to 1, so the next toggled
					// call uses Alpha@Alpha_2.
					rcnt++;

				}
				roboname="Alpha@Alpha_"+rcnt.ToString();
				// An object with this exact name must exist, because the next steps use robos
				// straight away.
				robos= GameObject.Find(roboname);
				curplyr=robos;
				plyr=robos;
				// This passes the field animn, not animName. The two match when the call comes
				// from clicked.
				robos.GetComponent<playcurrentclip>().playall(animn,anim.speed);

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
