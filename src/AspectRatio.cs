/*
 * Shifts a UI element sideways, and optionally widens it, in proportion to how far the main
 * camera's aspect ratio is from 0.4864865, divided by 0.2635135. Start does this once, using 253
 * and 510 when the custom values are 0.
 */
using UnityEngine;
using UnityEngine.UI;
public class AspectRatio : MonoBehaviour {
	
	RectTransform This_RectTransform;
	
	public bool isleft;
	public bool isright;
	public int transform_custom;
	
	public bool resize;
	public int resize_custom; //only change width, keep height
	
	
	
	// Use this for initialization
	void Start () {
		
		This_RectTransform = GetComponent<RectTransform>();
		
		if(transform_custom == 0)
		{
			Calculate_Position_Ratio(253);
		}
		else
		{
			Calculate_Position_Ratio(transform_custom);
		}
		
		if(resize)
		{
			if(resize_custom == 0)
			{
				Calculate_Size_Ratio(510);
			}
			else
			{
				Calculate_Size_Ratio(resize_custom);
			}
		}
	}
	

	

	
	
	/// <summary>
	/// Moves x by f*modified, where f = (aspect - 0.4864865) / 0.2635135. isleft subtracts and
	/// isright adds; isleft wins if both are set, and neither does nothing. For example, aspect
	/// 0.75 gives f = 1, so x 100 with 253 becomes -153 on the left. Each call shifts x again.
	/// </summary>
	public void Calculate_Position_Ratio(int modified)
	{
		
		
		if(isleft)
		{
			float CustomX_Old = This_RectTransform.anchoredPosition.x - modified; 
		
			This_RectTransform.anchoredPosition = new Vector2(((Camera.main.aspect - 0.4864865f) / 0.2635135f) * (CustomX_Old - This_RectTransform.anchoredPosition.x) + This_RectTransform.anchoredPosition.x, This_RectTransform.anchoredPosition.y);
		
		}
		else if(isright)
		{
			float CustomX_New = This_RectTransform.anchoredPosition.x + modified; 
		
			This_RectTransform.anchoredPosition = new Vector2(((Camera.main.aspect - 0.4864865f) / 0.2635135f) * (CustomX_New - This_RectTransform.anchoredPosition.x) + This_RectTransform.anchoredPosition.x, This_RectTransform.anchoredPosition.y);
		}
		
	}
	
	/// <summary>
	/// Adds f*modified to the width only, then copies the new size to any BoxCollider2D.
	/// </summary>
	public void Calculate_Size_Ratio(int modified)
	{
		float CustomX = This_RectTransform.sizeDelta.x + modified; 
		
		This_RectTransform.sizeDelta = new Vector2(((Camera.main.aspect - 0.4864865f) / 0.2635135f) * (CustomX - This_RectTransform.sizeDelta.x) + This_RectTransform.sizeDelta.x, This_RectTransform.sizeDelta.y);
		
		if(gameObject.GetComponent<BoxCollider2D>() != null)
			gameObject.GetComponent<BoxCollider2D>().size = This_RectTransform.sizeDelta;
	}		
}
