/*
 * Shows a service's address, mail, web and phone lines with icons from the style, then its
 * languages and payment methods as comma-separated texts.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Les coordonnées d'un service avec les icônes du style, ses langues et ses moyens de paiement
/// </summary>
public class InfosServiceBloc : Bloc
{
    public void SetInfos(ContactInfos pContact, List<string> pLanguages, List<string> pPayments, Style pStyle)
    {
        SetLine("Address", pContact.Address, pStyle.GetSprite(FicheBaseStyle.address));
        SetLine("Mail", pContact.Mail, pStyle.GetSprite(FicheBaseStyle.mail));
        SetLine("Web", pContact.Web, pStyle.GetSprite(FicheBaseStyle.web));
        SetLine("Phone", pContact.Phone, pStyle.GetSprite(FicheBaseStyle.phone));
        // An empty list joins to an empty string, which hides that text.
        SetText("Languages", string.Join(", ", pLanguages));
        SetText("Payments", string.Join(", ", pPayments));
    }

    private void SetLine(string pPath, string pText, Sprite pIcon)
    {
        // An empty value hides the whole line, so its icon is hidden too even when the style
        // provides one.
        transform.Find(pPath).gameObject.SetActive(!string.IsNullOrEmpty(pText));
        SetText(pPath + "/Text", pText);
        SetImage(pPath + "/Icon", pIcon);
    }
}
