/*
 * Recolors groups of UI Text, Image and SpriteRenderer targets to show button states such as
 * pressed, disabled, selected and not selected. Start records each entry's starting color, and
 * OnExit, OnClick and OnUnSelected put those recorded colors back. The other state methods use the
 * colors stored on each entry. Start must run before any restore method, because the cache is only
 * built there.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ButtonAuxComplex : MonoBehaviour
{
	/// <summary>
	/// Each entry may set any of its three targets; every non-null target in an entry gets the same
	/// color.
	/// </summary>
	[Serializable]
	public struct ListTextOrImages
	{
		public Text TheText;
		public Image TheImage;
		public SpriteRenderer TheSprite;
		public Color PressedColor;
		public Color DisabledColor;
		public Color SelectedColor;
		public Color NotselectedColor;
	}
	public ListTextOrImages[] TextOrImages;
	
	/// <summary>
	/// Index i matches TextOrImages[i]. The array stays null until Start runs, so a restore before
	/// then would throw.
	/// </summary>
	private Color[] NormalColor;
	
	void Start()
	{
		// One slot per TextOrImages entry.
		NormalColor = new Color[TextOrImages.Length];
		
		int i = 0;
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				NormalColor[i] = entry.TheText.color; 
			}
			if (entry.TheImage != null)
			{
				NormalColor[i] = entry.TheImage.color; 
			}
			// Later checks overwrite earlier ones. An entry with both TheText and TheSprite stores
			// the sprite's color, and a restore then gives that color to the text as well.
			if (entry.TheSprite != null)
			{
				NormalColor[i] = entry.TheSprite.color; 
			}
			i++;
		}
	}

	/// <summary>
	/// OnClick and OnUnSelected do exactly the same as this: each target gets back the color cached
	/// in Start.
	/// </summary>
	public void OnExit()
	{
		int i = 0;
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = NormalColor[i]; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = NormalColor[i]; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = NormalColor[i]; 
			}
			i++;
		}
	}
	
	/// <summary>
	/// No index is kept here, because the color comes from the entry itself rather than from the
	/// cache.
	/// </summary>
	public void OnPress()
	{
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = entry.PressedColor; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = entry.PressedColor; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = entry.PressedColor; 
			}
		}
	}
	
	public void OnClick()
	{
		int i = 0;
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = NormalColor[i]; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = NormalColor[i]; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = NormalColor[i]; 
			}
			i++;
		}
	}
	
	/// <summary>
	/// Only colliders on this same GameObject are turned off. Nothing in this class turns them back
	/// on, and later state methods change colors only.
	/// </summary>
	public void DisableButton()
	{
		if (GetComponent<BoxCollider2D>() != null)
		{
			GetComponent<BoxCollider2D>().enabled = false;
		}
		if (GetComponent<CircleCollider2D>() != null)
		{
			GetComponent<CircleCollider2D>().enabled = false;
		}
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = entry.DisabledColor; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = entry.DisabledColor; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = entry.DisabledColor; 
			}
		}
	}
	
	public void OnSelected()
	{
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = entry.SelectedColor; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = entry.SelectedColor; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = entry.SelectedColor; 
			}
		}
	}
	
	public void OnUnSelected()
	{
		int i = 0;
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = NormalColor[i]; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = NormalColor[i]; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = NormalColor[i]; 
			}
			i++;
		}
	}

	public void OnNotSelected()
	{
		foreach (ListTextOrImages entry in TextOrImages)
		{
			if (entry.TheText != null)
			{
				entry.TheText.color = entry.NotselectedColor; 
			}
			if (entry.TheImage != null)
			{
				entry.TheImage.color = entry.NotselectedColor; 
			}
			if (entry.TheSprite != null)
			{
				entry.TheSprite.color = entry.NotselectedColor; 
			}
		}
	}
}
