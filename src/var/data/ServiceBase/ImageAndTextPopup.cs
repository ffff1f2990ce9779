/*
 * Declares the keys of the ImageAndTextPopup menu as two InfosEnum lists: ImageAndTextPopupStyle
 * for its look and ImageAndTextPopupData for its content. Both report MenuType.Popup and the
 * reference class name ImageAndTextPopup, and they differ only in EnumerationType, Style versus
 * Data.
 */
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Les styles de la popup d'image et de texte
/// </summary>
public class ImageAndTextPopupStyle : InfosEnum
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Style;
    }

    public override string GetRefClassName()
    {
        return "ImageAndTextPopup";
    }
    public override MenuType GetMenuType()
    {
        return MenuType.Popup;
    }

    public ImageAndTextPopupStyle(string name, InfosType type, string desc) : base(name, type, desc, null) { }

    /// <summary>
    /// Every style key carries the ImageAndTextPopup_ prefix. Width and height are Integer entries,
    /// and position is a Vector3.
    /// </summary>
    public static ImageAndTextPopupStyle width = new ImageAndTextPopupStyle("ImageAndTextPopup_width",InfosType.Integer,"largeur de la popup");
    public static ImageAndTextPopupStyle height = new ImageAndTextPopupStyle("ImageAndTextPopup_height", InfosType.Integer, "Hauteur de la popup");
    public static ImageAndTextPopupStyle position = new ImageAndTextPopupStyle("ImageAndTextPopup_position", InfosType.Vector3, "position du centre de la popup");
    public static ImageAndTextPopupStyle background = new ImageAndTextPopupStyle("ImageAndTextPopup_background", InfosType.Image, "Image de fond de la popup");
    /// <summary>
    /// The three padding entries share the Vector4 type, one each for the title, the description
    /// and the image.
    /// </summary>
    public static ImageAndTextPopupStyle padding_title = new ImageAndTextPopupStyle("ImageAndTextPopup_titlePadding", InfosType.Vector4, "Padding pour le titre (left,up,right,bottom)");
    public static ImageAndTextPopupStyle padding_description = new ImageAndTextPopupStyle("ImageAndTextPopup_descriptionPadding", InfosType.Vector4, "Padding pour le texte de description(left,up,right,bottom)");
    public static ImageAndTextPopupStyle padding_image = new ImageAndTextPopupStyle("ImageAndTextPopup_imagePadding", InfosType.Vector4, "Padding pour l'image (left,up,right,bottom)");
    /// <summary>
    /// The text styles are stored as String references to other styles, not as colour or font
    /// values.
    /// </summary>
    public static ImageAndTextPopupStyle titleTextStyle = new ImageAndTextPopupStyle("ImageAndTextPopup_titleTextStyle", InfosType.String, "Référence du style de texte à appliquer sur le titre");
    public static ImageAndTextPopupStyle descriptionTextStyle = new ImageAndTextPopupStyle("ImageAndTextPopup_descriptionTextStyle", InfosType.String, "Référence du style de texte à appliquer sur la description");
    
}


/// <summary>
/// Les données liées à l'image et au texte
/// </summary>
public class ImageAndTextPopupData : InfosEnum
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Data;
    }

    public override string GetRefClassName()
    {
        return "ImageAndTextPopup";
    }

    public override MenuType GetMenuType()
    {
        return MenuType.Popup;
    }

    public ImageAndTextPopupData(string name, InfosType type, string desc) : base(name, type, desc, null) { }

    /// <summary>
    /// The data keys "description" and "images" are the same strings used by FicheServiceBaseData's
    /// DescriptionCard and Images entries.
    /// </summary>
    public static ImageAndTextPopupData DescriptionCard = new ImageAndTextPopupData("description", InfosType.String, "Description");
    public static ImageAndTextPopupData Images = new ImageAndTextPopupData("images", InfosType.ImageArray, "Urls des images à afficher (pour le moment on affiche seulement la première)");
}
