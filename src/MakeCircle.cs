/*
 * Places every object in colors evenly around an ellipse centred on centerPos once at start. The
 * ellipse lies in the XY plane when vertical is set and in the XZ plane otherwise.
 */
using UnityEngine;

public class MakeCircle : MonoBehaviour {

	// Use this for initialization
	public GameObject[] colors;
	int numPoints;
	public Vector3 centerPos;
	private Vector3 pointPos;
	public float radiusX;
	public float radiusY;
	public bool vertical = true;
	public float itemScale = 0.5f;

	public bool isCircular = false;

	void Start () 
	{
		numPoints = colors.Length;

		//楕円
		if(isCircular){
			radiusY = radiusX;
		}
		for (int i=0; i < numPoints; i++)
		{			  
			// With 4 items, fi is 0, 0.25, 0.5 and 0.75, so the first item sits at (0, radiusY)
			// and the rest follow clockwise.
			float fi = (float)i/numPoints;
			// 2Piは360度のこと。
			// Angleに0～360度の値を代入している
			float angle = fi * Mathf.PI * 2;
			float x;

			float y;
			if(vertical){
				x = Mathf.Sin(angle)*radiusX ;
				y = Mathf.Cos(angle)*radiusY ;
				pointPos = new Vector3(x, y) + centerPos;
			}else if(!vertical){
				x = Mathf.Sin(angle)*radiusX;
				y = Mathf.Cos(angle)*radiusY;
				pointPos = new Vector3(x, 0, y) + centerPos;
			}


			// The position is local, so centerPos is measured from the parent.
			colors[i].transform.localPosition = pointPos;
			colors[i].transform.localScale = new Vector3 (itemScale, itemScale, 1.0f);
		}
	}
}
