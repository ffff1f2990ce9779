/*
 * Holds the one-way, round-trip and loop icon keys that the trail sheet reads to show its trip
 * type. They are filed as Style infos of the Journey class in the Other menu.
 */
using UnityEngine;

public class JourneyStyle : InfosEnum
{
	public JourneyStyle(string name, InfosType type, string description) : base(name, type, description)
	{

	}

	public static JourneyStyle AllerSimple = new JourneyStyle("Journey_aller_simple", InfosType.Image, "Icone aller simple");
	public static JourneyStyle AllerRetour = new JourneyStyle("Journey_aller_retour", InfosType.Image, "Icone aller-retour");
	public static JourneyStyle Boucle = new JourneyStyle("Journey_boucle", InfosType.Image, "Icone boucle");
	
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "Journey";
	}

	public override MenuType GetMenuType()
	{
		return MenuType.Other;
	}
}
