/*
 * Builds a service detail panel (a "fiche") from a DataNode. FicheServiceBaseData lists the
 * content keys read from the node's ContentNode, and the FicheServiceBase MonoBehaviour writes
 * them into child objects that it finds by path or by component type. Init must run first: it
 * stores the style, parents the panel with a -500 x offset, takes the colours and starts the
 * Initializing coroutine. That coroutine fills the title, media, description, contact infos, QR
 * code, text blocs, grids and labels over several frames. Most setters hide their child block when
 * the matching content is missing or empty. OnOpen and OnClose slide the panel in and out over 0.2
 * seconds and switch the node's map object between Selected and Normal, and OnClose then destroys
 * the panel.
 */
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Content keys of a service fiche. FicheServiceBase uses each static entry's Value as a key into
/// CurrentData.ContentNode, and each entry's InfosType says whether that key holds a string, an
/// integer, an image array or a string array.
/// </summary>
public class FicheServiceBaseData : InfosEnum
{
    public override EnumerationType GetEnumType()
    {
        return EnumerationType.Data;
    }

    public override string GetRefClassName()
    {
        return "FicheServiceBase";
    }

    public override MenuType GetMenuType()
    {
        return MenuType.Main;
    }

    public FicheServiceBaseData(string name, InfosType type, string desc) : base(name, type, desc, null) { }

    public static FicheServiceBaseData DescriptionCard = new FicheServiceBaseData("description", InfosType.String, "Description du parcours");
    public static FicheServiceBaseData Images = new FicheServiceBaseData("images", InfosType.ImageArray, "Urls des images");
    public static FicheServiceBaseData Labels = new FicheServiceBaseData("labels", InfosType.StringArray, "Liste des labels, chaque item de la liste est lié à un style qui permet d'afficher un texte et une icône");
    public static FicheServiceBaseData TypeCard = new FicheServiceBaseData("type", InfosType.String, "Type de service, affiché sous le nom et à gauche de la notation");
    /// <summary>
    /// Read with AsInt in SetTitleAndNotation, where the integer is the number of notation icons
    /// created, so 4 gives four images.
    /// </summary>
    public static FicheServiceBaseData notation = new FicheServiceBaseData("notation", InfosType.Integer, "Notation du service (les étoiles pour un hôtel par exemple)");

    /// <summary>
    /// The opening, prices and other_infos strings feed SetTitleAndTextBloc. Address, mails, web
    /// and phone are merged into one ContactInfos, languages and payment become lists for
    /// InfosServiceBloc, and equipment feeds a grid bloc.
    /// </summary>
    public static FicheServiceBaseData opening = new FicheServiceBaseData("opening", InfosType.String, "Ouverture du service");
    public static FicheServiceBaseData prices = new FicheServiceBaseData("prices", InfosType.String, "Prix du service");
    public static FicheServiceBaseData address = new FicheServiceBaseData("address", InfosType.String, "Adresse du service");
    public static FicheServiceBaseData mails = new FicheServiceBaseData("mails", InfosType.String, "Mails de contact");
    public static FicheServiceBaseData web = new FicheServiceBaseData("web", InfosType.String, "Site web lié au service");
    public static FicheServiceBaseData phone = new FicheServiceBaseData("phone", InfosType.String, "Numéro(s) de téléphone lié au service");
    public static FicheServiceBaseData languages = new FicheServiceBaseData("languages", InfosType.StringArray, "Langues parlées");
    public static FicheServiceBaseData payment = new FicheServiceBaseData("payment", InfosType.StringArray, "Moyens de paiement");
    public static FicheServiceBaseData equipment = new FicheServiceBaseData("equipment", InfosType.StringArray, "Equipements");
    public static FicheServiceBaseData other_infos = new FicheServiceBaseData("other_infos", InfosType.String, "Autres infos, bloc fourre-tout");    
}

/// <summary>
/// Panel component for one service node. Call Init before OnOpen, since OnOpen and OnClose move
/// RectTr, which Init assigns.
/// </summary>
public class FicheServiceBase : MonoBehaviour, IMenu<FicheServiceBaseStyle, FicheServiceBaseStyle>
{
    /// <summary>
    /// Style passed to Init. Every setter run by Initializing reads its sprites and colours from
    /// it, which is why Init assigns it before the coroutine starts.
    /// </summary>
    Style currentStyle;

    private float alpha = 1;
    /// <summary>
    /// Default colours that Init replaces: TextColor comes from the passed style, and TextBlocColor
    /// comes from the node's own MainStyle and is handed to the infos bloc.
    /// </summary>
    Color TextColor = new Color(0, 0, 0);
    Color TextBlocColor = Color.white;

    public DataNode CurrentData { get; set; }
    public RectTransform RectTr { get; set; }
    public bool IsPopup { get { return false; } }
    public bool IsSelected { get; set; }

    public void Init(DataNode pData, Transform pParent, Style pStyle)
    {
        // Calling Init again with the node already shown does nothing, so the content is built
        // once per node. A null node on a fresh panel also returns here, because CurrentData
        // starts null.
        if (pData == CurrentData)
            return;

        currentStyle = pStyle;

        CurrentData = pData;
        RectTr = GetComponent<RectTransform>();
        RectTr.SetParent(pParent);

        // Shifting both offsets by -500 on x moves the panel 500 units left without resizing it.
        // OnOpen animates from exactly this offset to zero.
        RectTr.offsetMin = new Vector2(-500, 0);
        RectTr.offsetMax = new Vector2(-500, 0);
        RectTr.localScale = Vector3.one;

        Color lColor = pStyle.GetColor(FicheBaseStyle.FicheBackgroundColor);
        TextColor = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
        // Taken from the node's Behaviour.MainStyle rather than from pStyle, so the contact bloc
        // follows the node's own style.
        TextBlocColor = pData.Behaviour.MainStyle.GetColor(FicheBaseStyle.FicheTextBlocColor);
  
        // Only the first Image found on this object or its children gets the background colour.
        GetComponentInChildren<Image>().color = lColor;

        Debug.Log(GetComponentInChildren<Image>().name);

        alpha = lColor.a;
        // The content is built in a coroutine, so it fills in over several frames after Init
        // returns.
        StartCoroutine(Initializing());
    }

    IEnumerator Initializing()
    {


        SetTitleAndNotation();
        yield return null;
        // Started as its own coroutine and not awaited. Media loading, which yields once per item,
        // runs alongside the rest of this build.
        StartCoroutine(SetPhotoAndVideo());
        yield return null;
        SetDescription();
        SetInfos();
        SetQRCompanion();

        yield return null;

        Color lTextColor = currentStyle.GetColor(FicheBaseStyle.FicheTextColor);

        // Each text bloc is found by a fixed child name and gets a localised title from
        // LanguageManager. Its content key comes from FicheServiceBaseData.
        SetTitleAndTextBloc(FicheServiceBaseData.opening.Value, "Ouverture_TitleAndTextBloc", LanguageManager.GetValue("FicheService_Opening"), lTextColor);
        SetTitleAndTextBloc(FicheServiceBaseData.prices.Value, "Tarif_TitleAndTextBloc", LanguageManager.GetValue("FicheService_Prices"), lTextColor);
        SetTitleAndTextBloc(FicheServiceBaseData.other_infos.Value, "InfoSup_TitleAndTextBloc", LanguageManager.GetValue("FicheService_Other"), lTextColor);
        yield return null;

        SetTitleAndGridTextBloc(FicheServiceBaseData.equipment.Value, "Equipment_TitleAndGridTextBloc", LanguageManager.GetValue("FicheService_Equipment"));
        // Unlike the other blocs, this one reads the literal content key "service", which has no
        // FicheServiceBaseData entry.
        SetTitleAndGridTextBloc("service", "Service_TitleAndGridTextBloc", LanguageManager.GetValue("FicheService_Service"));
        SetLabels();
    }

    void SetQRCompanion()
    {
        // The QR block shows only when the node's JSONNode has an origin and its FunctionNode has
        // qrcode set to true. Any other case hides the QRCodeCompanion child.
        if (CurrentData.JSONNode["origin"] != null && CurrentData.FunctionNode["qrcode"] != null && CurrentData.FunctionNode["qrcode"].AsBool)
        {
            Transform lQrCompanion = transform.Find("QRCodeCompanion");
            lQrCompanion.Find("BackQR").GetComponent<Image>().sprite = currentStyle.GetSprite(FicheServiceBaseStyle.qr_back);
            lQrCompanion.Find("Arrow").GetComponent<Image>().sprite = currentStyle.GetSprite(FicheServiceBaseStyle.qr_arrow);
            // The QR sprite is built from the origin id by Utils.StringToQRCode. The back and
            // arrow sprites come from the current style.
            lQrCompanion.Find("BackQR/QR").GetComponent<Image>().sprite = Utils.StringToQRCode(CurrentData.JSONNode["origin"]["id"], Color.white, Color.black,512);
        }
        else
        {
            transform.Find("QRCodeCompanion").gameObject.SetActive(false);
        }

    }

    void SetLabels()
    {
        ImageAndTextGridBloc lLabelsBloc = GetComponentInChildren<ImageAndTextGridBloc>();
        Dictionary<string, Sprite> lDico = new Dictionary<string, Sprite>{};
        // Each entry of the labels array is a style reference resolved by Style.GetStyle, and
        // entries it cannot resolve are skipped.
        JSONNode labels = CurrentData.ContentNode[FicheServiceBaseData.Labels.Value];
        if (labels != null)
        {
            for (int i = 0; i < labels.Count; ++i)
            {

                Style lStyle = Style.GetStyle(labels[i]);
                if (lStyle != null)
                {
                    string lTextString = lStyle.GetString(LabelStyle.Text);

                    // Maps the label's text to its icon. Add throws if two labels resolve to the
                    // same text.
                    lDico.Add(lTextString, lStyle.GetSprite(LabelStyle.Icon));

                }
            }

        }

        // If no label resolved, the whole labels bloc is hidden.
        if (lDico.Count > 0)
        {
            lLabelsBloc.SetInfos(lDico, Color.white, currentStyle.GetColor(FicheBaseStyle.FicheTextColor));
        }
        else
        {
            lLabelsBloc.gameObject.SetActive(false);
        }
    }

    void SetTitleAndNotation()
    {
        Text lTextName = transform.Find("TitleLine/nameLine/nom").GetComponent<Text>();
        Text ltextType = transform.Find("TitleLine/typeLine/type").GetComponent<Text>();

        lTextName.text = CurrentData.Name;
        // Any exception while reading the type falls back to an empty string, and an empty type
        // line is hidden just below.
        try
        {
            ltextType.text = CurrentData.ContentNode[FicheServiceBaseData.TypeCard.Value].Value;
        }
        catch
        {
            ltextType.text = "";
        }
        ltextType.gameObject.SetActive(!string.IsNullOrEmpty(ltextType.text));

        Transform lNotations = transform.Find("TitleLine/typeLine/notation");
        // Removes icons left from an earlier fill before the new ones are created.
        for (int i = lNotations.childCount - 1; i >= 0; i--)
        {
            Destroy(lNotations.GetChild(i).gameObject);
        }
        if (CurrentData.ContentNode[FicheServiceBaseData.notation.Value] != null)
        {
            try
            {
                // One icon per point: a notation of 3 creates three images from notation_icon, and
                // 0 or a negative value creates none. An exception here is logged with the node id
                // and does not stop the build.
                int lNotation = CurrentData.ContentNode[FicheServiceBaseData.notation.Value].AsInt;
                for (int i = 0; i < lNotation; i++)
                {
                    Sprite lSprite = currentStyle.GetSprite(FicheServiceBaseStyle.notation_icon);
                    GameObject lImageObj = CreateImage(lSprite);
                    lImageObj.transform.SetParent(lNotations);
                
                }
            }
            catch
            {
                Debug.Log("Error with the key : " + FicheServiceBaseData.notation.Value + " (Fiche : " + CurrentData.Id + "), is not an integer.");
            }

        }
        lTextName.color = TextColor;
        ltextType.color = TextColor;
        // The notation row is shown only while it holds children.
        lNotations.gameObject.SetActive(lNotations.childCount != 0);
    }

    /// <summary>
    /// Returns an unparented GameObject with an Image showing the given sprite, and the caller
    /// parents it.
    /// </summary>
    private GameObject CreateImage(Sprite pSprite)
    {
        GameObject lImageObj = new GameObject("Image");
        Image lImage = lImageObj.AddComponent<Image>();
        lImage.sprite = pSprite;
        return lImageObj;
    }

    void SetDescription()
    {
        DescriptionBloc lDescriptionBloc = GetComponentInChildren<DescriptionBloc>();
        // A missing or empty description hides the description bloc.
        if (CurrentData.ContentNode[FicheServiceBaseData.DescriptionCard.Value] != null && !string.IsNullOrEmpty(CurrentData.ContentNode[FicheServiceBaseData.DescriptionCard.Value].Value))
        {
            lDescriptionBloc.SetDescription(CurrentData.ContentNode[FicheServiceBaseData.DescriptionCard.Value].Value, currentStyle);
        }
        else
        {
            lDescriptionBloc.gameObject.SetActive(false);
        }
    }

    IEnumerator SetPhotoAndVideo()
    {
        ImageViewer lViewer = GetComponentInChildren<ImageViewer>();
        RawImage lPhoto = transform.Find("Photo").GetComponent<RawImage>();

        // Three cases by entry count: none hides both the viewer and the single photo, exactly one
        // goes to the RawImage, and more than one goes to the ImageViewer.
        if (CurrentData.ContentNode[FicheServiceBaseData.Images.Value] != null)
        {
            if (CurrentData.ContentNode[FicheServiceBaseData.Images.Value].Count == 1)
            {
                lViewer.gameObject.SetActive(false);
                if (CurrentData.ContentNode[FicheServiceBaseData.Images.Value] != null)
                {
                    // The single entry is loaded with GetTexture directly. The IsVideo split
                    // applies only when there are two or more entries.
                    lPhoto.texture = MediaManager.GetInstance().GetTexture(CurrentData.ContentNode[FicheServiceBaseData.Images.Value][0], FilterMode.Bilinear, TextureWrapMode.Clamp);
                    if (lPhoto.texture != null)
                    {
                        lPhoto.gameObject.SetActive(true);
                        LayoutElement lLayout = lPhoto.gameObject.AddComponent<LayoutElement>();
                        // Width is fixed at 500 and height follows the texture's aspect ratio in
                        // integer arithmetic: an 800 x 600 texture gives 500 * 600 / 800 = 375.
                        lLayout.preferredHeight = 500 * lPhoto.texture.height / lPhoto.texture.width;
                        lLayout.preferredWidth = 500;
                    }
                    else
                        lPhoto.gameObject.SetActive(false);
                }
                else
                    lPhoto.gameObject.SetActive(false);
            }
            else if (CurrentData.ContentNode[FicheServiceBaseData.Images.Value].Count > 1)
            {

                lPhoto.gameObject.SetActive(false);
                lViewer.gameObject.SetActive(true);
                List<string> lVideos = new List<string> { };
                List<Texture2D> lImages = new List<Texture2D> { };
                bool thereIsMedia = false;

                for (int i = 0; i < CurrentData.ContentNode[FicheServiceBaseData.Images.Value].Count; ++i)
                {

                    // Each entry goes to the video list or the image list, and a failed load is
                    // still added as null. thereIsMedia becomes true once any load returns
                    // non-null.
                    if (MediaManager.GetInstance().IsVideo(CurrentData.ContentNode[FicheServiceBaseData.Images.Value][i]))
                    {

                        lVideos.Add(MediaManager.GetInstance().GetVideo(CurrentData.ContentNode[FicheServiceBaseData.Images.Value][i].Value));
                        thereIsMedia |= lVideos[lVideos.Count - 1] != null;
                    }
                    else
                    {
                        lImages.Add(MediaManager.GetInstance().GetTexture(CurrentData.ContentNode[FicheServiceBaseData.Images.Value][i].Value, FilterMode.Bilinear, TextureWrapMode.Clamp));
                        thereIsMedia |= lImages[lImages.Count - 1] != null;
                    }

                    // Yields one frame per item, spreading the loads across frames.
                    yield return null;
                }
                if (thereIsMedia)
                {
                    // The viewer height is set to 281 before its items are passed in. If every
                    // load failed, both the viewer and the photo are hidden instead.
                    lViewer.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 281);
                    lViewer.SetItems(lImages, lVideos, currentStyle);
                }
                else
                {
                    lViewer.gameObject.SetActive(false);
                    lPhoto.gameObject.SetActive(false);
                }
            }
            else
            {
                lViewer.gameObject.SetActive(false);
                lPhoto.gameObject.SetActive(false);
            }
        }
        else
        {
            lViewer.gameObject.SetActive(false);
            lPhoto.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shared by the opening, prices and other-infos blocs. pObjPath names the child holding the
    /// TitleAndTextBloc and pJSonTag names the content key, and a missing or empty value hides the
    /// bloc.
    /// </summary>
    void SetTitleAndTextBloc(string pJSonTag, string pObjPath, string pTitle, Color pTitleColor)
    {
        TitleAndTextBloc lBloc = transform.Find(pObjPath).GetComponent<TitleAndTextBloc>();
        if (CurrentData.ContentNode[pJSonTag] != null && !string.IsNullOrEmpty(CurrentData.ContentNode[pJSonTag].Value))
        {
            lBloc.SetInfos(pTitle, CurrentData.ContentNode[pJSonTag].Value, pTitleColor);
        }
        else
        {
            lBloc.gameObject.SetActive(false);
        }
    }

    void SetInfos()
    {
        // Unlike the other setters this one never hides its bloc. Absent contact fields become
        // empty strings and absent arrays become empty lists.
        InfosServiceBloc lInfoBloc = GetComponentInChildren<InfosServiceBloc>();
   
        string lAddress = "";
        if (CurrentData.ContentNode[FicheServiceBaseData.address.Value] != null)
        {
            lAddress = CurrentData.ContentNode[FicheServiceBaseData.address.Value].Value;
        }

        string lMail = "";
        if (CurrentData.ContentNode[FicheServiceBaseData.mails.Value] != null)
        {
            lMail = CurrentData.ContentNode[FicheServiceBaseData.mails.Value];
        }

        string lWeb = "";
        if (CurrentData.ContentNode[FicheServiceBaseData.web.Value] != null)
        {
            lWeb = CurrentData.ContentNode[FicheServiceBaseData.web.Value];
        }

        string lPhone = "";
        if (CurrentData.ContentNode[FicheServiceBaseData.phone.Value] != null)
        {
            lPhone = CurrentData.ContentNode[FicheServiceBaseData.phone.Value];
        }
        ContactInfos lContactInfos = new ContactInfos(lAddress, lMail, lWeb, lPhone);

        List<string> lLanguages = new List<string>{};
        if (CurrentData.ContentNode[FicheServiceBaseData.languages.Value] != null)
        {
            for (int i = 0; i < CurrentData.ContentNode[FicheServiceBaseData.languages.Value].Count; ++i)
                lLanguages.Add(CurrentData.ContentNode[FicheServiceBaseData.languages.Value][i].Value);
        }
        List<string> lPayment = new List<string> { };
        if (CurrentData.ContentNode[FicheServiceBaseData.payment.Value] != null)
        {
            for (int i = 0; i < CurrentData.ContentNode[FicheServiceBaseData.payment.Value].Count; ++i)
                lPayment.Add(CurrentData.ContentNode[FicheServiceBaseData.payment.Value][i].Value);
        }

        // The bloc colour comes from the node's MainStyle and is paired with TextBlocColor from
        // Init. SetColor runs after SetInfos.
        Color blocColor = CurrentData.Behaviour.MainStyle.GetColor(FicheBaseStyle.FicheBlocColor);

        lInfoBloc.SetInfos(lContactInfos, lLanguages, lPayment, currentStyle);
        lInfoBloc.SetColor(blocColor, TextBlocColor);
    }



    /// <summary>
    /// Fills a grid bloc with a title and the items of a content array. A child without a
    /// TitleAndGridTextBloc logs an error and is left as is, and an empty item list hides the bloc.
    /// </summary>
    void SetTitleAndGridTextBloc(string pJSonTag, string pObjPath, string pTitle)
    {
        TitleAndGridTextBloc lBlocs = transform.Find(pObjPath).GetComponent<TitleAndGridTextBloc>();
        if (lBlocs == null)
        {
            Debug.LogError("Object (" + pObjPath + ") doesn't contains TitleAndGridTextBloc");
            return;
        }

        List<string> lItems = Utils.CreateListFromJSONTable(CurrentData.ContentNode[pJSonTag]);
        if (lItems.Count != 0)
        {
            lBlocs.SetInfos(pTitle, lItems, currentStyle.GetColor(FicheBaseStyle.FicheTextColor));
        }
        else
        {
            lBlocs.gameObject.SetActive(false);
        }
    }

    // Lorsque l'on ouvre le menu, il faut faire apparaître
    public IEnumerator OnOpen()
    {

        // On déplace le menu pour qu'il apparaisse sur l'écran
        float lStartTime = Time.time;
        float lTime = 0;
        

        // The lerp factor is elapsed time over 0.2 s, and Vector2.Lerp clamps it to 1 at the end.
        // Example: 0.1 s in, t = 0.5 and both offsets are (-250, 0).
        while (lTime < 1)
        {
            lTime = (Time.time - lStartTime) / 0.2f;
            RectTr.offsetMin = Vector2.Lerp(new Vector2(-500, 0), new Vector2(0, 0), lTime);
            RectTr.offsetMax = Vector2.Lerp(new Vector2(-500, 0), new Vector2(0, 0), lTime);
            yield return null;
        }

        // Snaps to the exact final offset, and only then marks the node's map object Selected.
        RectTr.offsetMin = new Vector2(0, 0);
        RectTr.offsetMax = new Vector2(0, 0);
        if(CurrentData.MapObject != null)
        {
            CurrentData.MapObject.SetMode(MapObject.MapObjectMode.Selected);
        }
    }

    // Lorsque l'on ferme le menu, il faut faire disparaître
    public IEnumerator OnClose()
    {
        float lStartTime = Time.time;
        float lTime = 0;

        // The same 0.2 s slide in reverse, from zero back to -500 on x.
        while (lTime < 1)
        {
            lTime = (Time.time - lStartTime) / 0.2f;
            RectTr.offsetMin = Vector2.Lerp(new Vector2(0, 0), new Vector2(-500, 0), lTime);
            RectTr.offsetMax = Vector2.Lerp(new Vector2(0, 0), new Vector2(-500, 0), lTime);
            yield return null;
        }

        RectTr.offsetMin = new Vector2(-500,0);
        RectTr.offsetMax = new Vector2(-500,0);
        // After the slide the map object returns to Normal and the panel's GameObject is
        // destroyed, so a closed fiche is not reused.
        if(CurrentData.MapObject != null)
        {
            CurrentData.MapObject.SetMode(MapObject.MapObjectMode.Normal);
        }
            
        if(gameObject != null)
            Destroy(gameObject);
        yield return null;
    }


    public void Select(DataNode pNode)
    {
    }

    public void Deselect(DataNode pNode)
    {
    }
}
