/*
 * Passes Unity UI pointer clicks on this object to subscribers of OnPointerClicked; with no
 * subscribers a click does nothing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public class OnPointerClickHandler : MonoBehaviour, IPointerClickHandler
{
	public event Action OnPointerClicked;
	
	public void OnPointerClick(PointerEventData eventData)
	{
		OnPointerClicked?.Invoke();
	}
}
