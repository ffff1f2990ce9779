/*
 * Holds the VTT and Cyclo icon keys that the trail sheet looks up in its own style to show the
 * bike type. The keys are filed as Style infos of the BikeType class.
 */
using UnityEngine;

public class BikeTypeStyle : InfosEnum
{
	public BikeTypeStyle(string name, InfosType type, string description) : base(name, type, description)
	{

	}

	public static BikeTypeStyle VTT = new BikeTypeStyle("BikeType_vtt", InfosType.Image, "Icone aller simple");
	public static BikeTypeStyle Cyclo = new BikeTypeStyle("BikeType_cyclo", InfosType.Image, "Icone aller-retour");
	
	public override EnumerationType GetEnumType()
	{
		return EnumerationType.Style;
	}

	public override string GetRefClassName()
	{
		return "BikeType";
	}

	public override MenuType GetMenuType()
	{
		return MenuType.Other;
	}
}
