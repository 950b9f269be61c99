/*
 * Holds, across scenes, the static list of card ids in play.
 */
using UnityEngine;

public static class PermanentSettings  {
	[System.NonSerialized]
	public static UnityScript.Lang.Array cardstoplay=new UnityScript.Lang.Array();
}
