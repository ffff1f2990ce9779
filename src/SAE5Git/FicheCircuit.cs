/*
 * Extends the trail sheet with a list of clickable entries, one for each child node of the shown
 * data, placed under the POIContent transform. Init first runs the base sheet setup. It then
 * builds each entry from the child's behaviour template and item style, and asks the child's map
 * module to show that child. Clicking an entry makes the menu manager navigate to that child's
 * data.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class FicheCircuit : FicheRando, IMenu<FicheCircuitStyle, FicheCircuitData>
{
	private RectTransform menuPart;
	
	/// <summary>
	/// Maps each child node to its list entry. Add throws if the same child appears twice in
	/// Children.
	/// </summary>
	private Dictionary<DataNode, IMenu<InfosEnum, InfosEnum>> mMenusByData;
	private List<IMenu<InfosEnum, InfosEnum>> mItems;

	//CONSTRUCTOR
	public override void Init (DataNode pData, Transform pParent, Style pStyle)
	{
        if (CurrentData == pData)
        {
            return;
        }

        base.Init(pData, pParent, pStyle);

		menuPart = transform.Find("POIContent").GetComponent<RectTransform>();

		mItems = new List<IMenu<InfosEnum, InfosEnum>>();
		mMenusByData = new Dictionary<DataNode, IMenu<InfosEnum, InfosEnum>>();
		for (int i = 0; i < CurrentData.Children.Count; i ++){
			DataNode lData = CurrentData.Children[i];
			mMenusByData.Add(lData, CreateItem(lData));
            if (lData.MapObject != null)
            {
                if (lData.MapObject.RefModule != null)
                {
                    lData.MapObject.RefModule.Show(lData);
                }
            }
		}
	}

	protected IMenu<InfosEnum, InfosEnum> CreateItem (DataNode pNode)
	{
		GameObject lGo;
		IMenu<InfosEnum, InfosEnum> lItem = (IMenu<InfosEnum, InfosEnum>)Utils.CreateObjectWithInterface (pNode.Behaviour.MenuItemTemplate, typeof(IMenu<InfosEnum, InfosEnum>), out lGo);

		if (lGo.GetComponent<Button>() != null)
		{
			// The lambda reads lItem only when clicked, and by then it holds this entry, so each
			// button navigates to its own node.
			lGo.GetComponent<Button>().onClick.AddListener (() =>
			{
				OnItemClick (lItem);
			});
		}

		lItem.Init (pNode, menuPart, pNode.Behaviour.MenuItemStyle);
		lGo.transform.SetParent (menuPart);
		lGo.transform.localScale = Vector3.one;
		lItem.RectTr.SetSizeWithCurrentAnchors (RectTransform.Axis.Horizontal, 60f);
		mItems.Add (lItem);
		return lItem;
	}
	
	private void OnItemClick (IMenu<InfosEnum, InfosEnum> pItem)
	{
		BaseApplication.GetInstance().MenuMgr.NavigateTo(pItem.CurrentData);
	}
}
