using UnityEngine;
using System.Collections.Generic;

public class floor : MonoBehaviour {

	public GameObject greytile,blacktile;
	public  int colunms,rows;

	public Transform floorholder;
	private List<Vector3> gridpos=new List<Vector3>();

	// Use this for initialization
	void Start () {
		initializelist();
		makefloor();
	
	}


	/// <summary>
	/// Holds colunms×rows points as (row, 0, column): 2 columns and 3 rows give 6 points.
	/// </summary>
	void initializelist()
	{
		gridpos.Clear();
		for(int i=0;i<colunms;i++)
		{
			for(int j=0;j<rows;j++)
			{
				gridpos.Add(new Vector3(j,0,i));

			}
		}
	}

	void makefloor()
	{
		for(int i=0;i<colunms;i++)
		{
			for(int j=0;j<rows;j++)
			{
				// Even j places grey at (i,0,j) and black at (i,0,j+1). Odd j places black at
				// (i,0,j). Only grey tiles go under floorholder.
				if(j%2==0)
				{
					GameObject tileG=Instantiate(greytile,new Vector3(i,0,j),Quaternion.identity)as GameObject;
					Instantiate(blacktile,new Vector3(i,0,j+1),Quaternion.identity);
					tileG.transform.SetParent(floorholder);
				}else
				{
					Instantiate(blacktile,new Vector3(i,0,j),Quaternion.identity);
				}
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
