/*
 * Tints a button's Text, Image and SpriteRenderer parts. Start stores each entry's colour, OnPress
 * applies PressedColor, and OnExit and OnClick restore the stored colour. DisableButton turns off
 * the 2D colliders and applies the stored colour at alpha 0.2. Start must run first, because the
 * other methods index the arrays it creates.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonAux : MonoBehaviour {

	[System.Serializable]
	public struct ListTextOrImages
	{
		public Text TheText;
		public Image TheImage;
		public SpriteRenderer TheSprite;
		public Color PressedColor; // Notes: When the button is pressed the color of the image this button
	}
	public ListTextOrImages[] TextOrImages;
	
	private Color[] NormalColor;
	private Color[] DisabledColor;
	
	
	// Use this for initialization
	void Start () 
	{
		
		// One slot per TextOrImages entry, by index.
		NormalColor = new Color[TextOrImages.Length];
		DisabledColor = new Color[TextOrImages.Length];
		
		int n = 0;
		
		// If an entry has several parts set, later checks overwrite its slot: the sprite colour
		// beats the image, which beats the text. That one colour is later applied to all of the
		// entry's parts. An entry with no parts set keeps a default transparent colour that is
		// never applied.
		foreach(ListTextOrImages IN_TP_OR_IMG in TextOrImages)
		{
			if(IN_TP_OR_IMG.TheText != null)
			{
				NormalColor[n] = IN_TP_OR_IMG.TheText.color;
				// Keeps RGB and sets alpha to 0.2, so white (1,1,1,1) becomes (1,1,1,0.2).
				DisabledColor[n] = new Color(IN_TP_OR_IMG.TheText.color.r, IN_TP_OR_IMG.TheText.color.g, IN_TP_OR_IMG.TheText.color.b, 0.2f);
			}
			
			if(IN_TP_OR_IMG.TheImage != null)
			{
				NormalColor[n] = IN_TP_OR_IMG.TheImage.color;
				DisabledColor[n] = new Color(IN_TP_OR_IMG.TheImage.color.r, IN_TP_OR_IMG.TheImage.color.g, IN_TP_OR_IMG.TheImage.color.b, 0.2f);
			}
			
			if(IN_TP_OR_IMG.TheSprite != null)
			{
				NormalColor[n] = IN_TP_OR_IMG.TheSprite.color;
				DisabledColor[n] = new Color(IN_TP_OR_IMG.TheSprite.color.r, IN_TP_OR_IMG.TheSprite.color.g, IN_TP_OR_IMG.TheSprite.color.b, 0.2f);
			}
			
			n++;
		}
	}
	
	public void OnPress()
	{
		foreach(ListTextOrImages IN_TP_OR_IMG in TextOrImages)
		{
			if(IN_TP_OR_IMG.TheText != null)
			{
				IN_TP_OR_IMG.TheText.color = IN_TP_OR_IMG.PressedColor;
			}
			if(IN_TP_OR_IMG.TheImage != null)
			{
				IN_TP_OR_IMG.TheImage.color = IN_TP_OR_IMG.PressedColor;
			}
			if(IN_TP_OR_IMG.TheSprite != null)
			{
				IN_TP_OR_IMG.TheSprite.color = IN_TP_OR_IMG.PressedColor;
			}
		}
	}
	
	
	/// <summary>
	/// n advances for every entry, even one with no parts, so it stays aligned with the arrays
	/// built in Start.
	/// </summary>
	public void OnExit()
	{
		int n = 0;
		
		foreach(ListTextOrImages IN_TP_OR_IMG in TextOrImages)
		{
			if(IN_TP_OR_IMG.TheText != null)
			{
				IN_TP_OR_IMG.TheText.color = NormalColor[n];
			}
			if(IN_TP_OR_IMG.TheImage != null)
			{
				IN_TP_OR_IMG.TheImage.color = NormalColor[n];
			}
			if(IN_TP_OR_IMG.TheSprite != null)
			{
				IN_TP_OR_IMG.TheSprite.color = NormalColor[n];
			}
			n++;
		}
	}
	
	public void OnClick()
	{
		int n = 0;
	
		foreach(ListTextOrImages IN_TP_OR_IMG in TextOrImages)
		{
			if(IN_TP_OR_IMG.TheText != null)
			{
				IN_TP_OR_IMG.TheText.color = NormalColor[n];
			}
			if(IN_TP_OR_IMG.TheImage != null)
			{
				IN_TP_OR_IMG.TheImage.color = NormalColor[n];
			}
			if(IN_TP_OR_IMG.TheSprite != null)
			{
				IN_TP_OR_IMG.TheSprite.color = NormalColor[n];
			}
			n++;
		}
	}
	
	/// <summary>
	/// OnExit and OnClick later restore the colours but leave these colliders disabled.
	/// </summary>
	public void DisableButton()
	{
		if(gameObject.GetComponent<BoxCollider2D>() != null)
		{
			gameObject.GetComponent<BoxCollider2D>().enabled = false;
		}
		
		if(gameObject.GetComponent<CircleCollider2D>() != null)
		{
			gameObject.GetComponent<CircleCollider2D>().enabled = false;
		}
		
		int n = 0;
		
		foreach(ListTextOrImages IN_TP_OR_IMG in TextOrImages)
		{
			if(IN_TP_OR_IMG.TheText != null)
			{
				IN_TP_OR_IMG.TheText.color = DisabledColor[n];
			}
			if(IN_TP_OR_IMG.TheImage != null)
			{
				IN_TP_OR_IMG.TheImage.color = DisabledColor[n];
			}
			if(IN_TP_OR_IMG.TheSprite != null)
			{
				IN_TP_OR_IMG.TheSprite.color = DisabledColor[n];
			}
			n++;
		}
	}
}
