/*
 * Declares an empty serializable tab type that derives from TabBase and adds no behavior.
 */
using System;
using UnityEngine;


[Serializable]
public class ShopVipTab : TabBase
{
	public ShopVipTab()
	{
	}
}
