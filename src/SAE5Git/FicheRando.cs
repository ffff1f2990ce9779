/*
 * Builds and animates a trail sheet panel from a data node's JSON content and a style. Init fills
 * the sheet's blocks from the node's content keys and hides blocks whose data is missing. It also
 * hands the node to the simulation and download modules when they exist, and registers the node's
 * children as a 3D display group under the node's name. Images load in a coroutine on the shared
 * coroutine object, so Init returns before media is fetched. OnOpen slides the panel in from a
 * 500-unit left offset; OnClose slides it back, undoes Init's module and 3D registrations, and
 * destroys the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;
using UnityEngine.UI;

public class FicheRando : MonoBehaviour, IMenu<FicheRandoStyle, FicheRandoData>
{
	/// <summary>
	/// Kept for SetPhotoAndVideo, which runs later as a coroutine and passes this style to the
	/// image viewer.
	/// </summary>
	private Style currentStyle;
    
    public DataNode CurrentData { get; set; }
    
    public RectTransform RectTr { get; set; }
    
    public bool IsPopup
    {
        get { return false; }
    }
    
    public bool IsSelected { get; set; }

    //Constructor
    public virtual void Init (DataNode pData, Transform pParent, Style pStyle)
    {
        if (CurrentData == pData)
        {
            return;
        }
        CurrentData = pData;
        currentStyle = pStyle;

        RectTr = GetComponent<RectTransform>();

        // With both offsets at -500 horizontally, the panel sits 500 units left of its resting
        // place. OnOpen animates it from here to zero.
        RectTr.SetParent(pParent);
        RectTr.offsetMin = new Vector2(-500f, 0f);
        RectTr.offsetMax = new Vector2(-500f, 0f);
        RectTr.localScale = Vector3.one;
        

        // Background and text colors come from the given style, but the bloc text color comes from
        // the node's own main style.
        Color lBgColor = pStyle.GetColor(FicheBaseStyle.FicheBackgroundColor);
        Color lColor = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
        Color lBlocTextColor = pData.Behaviour.MainStyle.GetColor(FicheBaseStyle.FicheTextBlocColor);

        // Only the first Image found on this object or its children gets the background color.
        GetComponentInChildren<Image>().color = lBgColor;

        // Started on the shared coroutine object rather than on this panel, so media loading
        // spreads over frames while Init carries on.
        CoroutineObject.GetInstance().StartCoroutine(SetPhotoAndVideo());

        // The track goes to the simulation module unless the node's function settings hold a
        // simulation entry that reads false.
        if (pData.FunctionNode["simulation"] == null || pData.FunctionNode["simulation"].AsBool)
        {
            SimulationModule lSim;
            if (BaseApplication.GetModule<SimulationModule>(out lSim))
            {
                lSim.SetTrack(pData);
            }
        }

        DownloadModule lDownloadModule;
        if (BaseApplication.GetModule<DownloadModule>(out lDownloadModule))
        {
            lDownloadModule.SetData(pData);
        }
        
        // Each first-line setter below hides its own block in this row when its data is absent.
        RectTransform firstLine = transform.Find("FirstLine").GetComponent<RectTransform>();
        
        SetBalisage(firstLine, pStyle);
        SetTitleAndDescription(lColor, pStyle);
        SetDifficulty(firstLine, pStyle);
        SetTypeCyclo(firstLine, pStyle);
        SetInfoBloc(lBlocTextColor, pStyle);
        SetTrajet(firstLine, pStyle);
        // The departure, city and topoguide blocks each show the content value under a localized
        // title, or are hidden when the key is absent.
        SetTitleAndTextBloc("Infos/TitleAndTextBloc_Departure", FicheRandoData.Departure.Value, LanguageManager.GetValue("FicheRando_StartPoint"), pStyle.GetColor(FicheBaseStyle.FicheTextColor));
        SetTitleAndTextBloc("Infos/TitleAndTextBloc_City", FicheRandoData.City.Value, LanguageManager.GetValue("FicheRando_City"), pStyle.GetColor(FicheBaseStyle.FicheTextColor));
        SetTitleAndTextBloc("Infos/TitleAndTextBloc_Topo", FicheRandoData.Topo.Value, LanguageManager.GetValue("FicheRando_Topo"), pStyle.GetColor(FicheBaseStyle.FicheTextColor));
        
        SetLabels(pStyle);

        // The children are registered as a group named after the node and then shown. OnClose
        // hides and removes the group by the same name.
        BaseApplication.GetInstance().Disp3D.AddGroup(CurrentData.Name, CurrentData.Children);
        BaseApplication.GetInstance().Disp3D.ShowData(CurrentData.Children, CurrentData.Name);
	}

    
    
    /// <summary>
    /// Shows the markup name, colored and backed by values from the style that the markup's color
    /// keyword names. The markup block is hidden when the markup node is missing or empty.
    /// </summary>
    private void SetBalisage(Transform pFirstLine, Style pStyle)
    {
        BalisageBloc firstLineBalisage = pFirstLine.GetComponentInChildren<BalisageBloc>();
        JSONNode balisageNode = CurrentData.ContentNode[FicheRandoData.Markup.Value];
        if (balisageNode != null && balisageNode.Count > 0)
        {
            string lBalisageName = balisageNode[FicheRandoData.MarkupTitle.Value];
            Sprite lBalisageTypeSprite = null;
            // White and no background sprite remain when the color keyword is absent or names no
            // known style.
            Color lBalisageColor = Color.white;
            Sprite lBalisageBgSprite = null;
            if (balisageNode[FicheRandoData.MarkupColor.Value] != null)
            {
                Style lBaliseStyle = Style.GetStyle(balisageNode[FicheRandoData.MarkupColor.Value]);
                if (lBaliseStyle != null)
                {
                    lBalisageColor = lBaliseStyle.GetColor(MarkupStyle.Balisage_Color);
                    lBalisageBgSprite = lBaliseStyle.GetSprite(MarkupStyle.Balisage_Type);
                }
            }
            
            firstLineBalisage.SetInfos(lBalisageName, lBalisageBgSprite, pStyle, lBalisageTypeSprite, lBalisageColor, "");
        }
        else
        {
            firstLineBalisage.gameObject.SetActive(false);
        }
        
        // Counts the row's children that are active when this runs. Exactly three active children
        // give a three-column grid; any other count gives two columns, so four active children
        // give 2.
        CustomGridLayout firstLineLayout = pFirstLine.GetComponent<CustomGridLayout>();
        int firstLineCount = 0;
        for (int i = 0; i < pFirstLine.childCount; i++)
        {
            if (pFirstLine.GetChild(i).gameObject.activeSelf)
            {
                firstLineCount++;
            }
        }
        if (firstLineCount == 3)
        {
            firstLineLayout.constraintCount = 3;
        }
        else
        {
            firstLineLayout.constraintCount = 2;
        }
    }
    
    /// <summary>
    /// Sets the title to the node name. The description block is hidden when the description text
    /// is empty.
    /// </summary>
    private void SetTitleAndDescription(Color textColor, Style pStyle)
    {
        Text lTitle = transform.Find("TitleLine/Title").GetComponent<Text>();
        lTitle.text = CurrentData.Name;
        lTitle.color = textColor;
        
        string lContent = CurrentData.ContentNode[FicheRandoData.DescriptionTrack.Value].Value;
        DescriptionBloc lDescription = GetComponentInChildren<DescriptionBloc>();
        lDescription.SetDescription(lContent, pStyle);
        lDescription.gameObject.SetActive(!string.IsNullOrEmpty(lContent));
    }
    
    /// <summary>
    /// Passes the difficulty text, value and maximum, with the on and off notation sprites, to the
    /// difficulty block. Without a difficulty node the block is hidden.
    /// </summary>
    private void SetDifficulty(Transform pFirstLine, Style pStyle)
    {
        DifficultyBloc difficultyLine = pFirstLine.GetComponentInChildren<DifficultyBloc>();
        JSONNode lDiffNode = CurrentData.ContentNode[FicheRandoData.Difficulty.Value];
        if (lDiffNode != null)
        {
            Sprite notationSprite = pStyle.GetSprite(FicheRandoStyle.Notation);
            Sprite lOffNotaSprite = pStyle.GetSprite(FicheRandoStyle.Notation_off);
            
            string diffTitle = lDiffNode[FicheRandoData.DifficultyTitle.Value];
            int diffValue = lDiffNode[FicheRandoData.DifficultyValue.Value].AsInt;

            // The maximum defaults to 4 when max_value is absent, so a value of 3 is passed with a
            // maximum of 4.
            int diffMaxValue = 4;
            if (lDiffNode[FicheRandoData.DifficultyMaxValue.Value] != null)
            {
                diffMaxValue = lDiffNode[FicheRandoData.DifficultyMaxValue.Value].AsInt;
            }
            
            
            
            
            difficultyLine.SetInfos(diffTitle, notationSprite, lOffNotaSprite, diffValue, pStyle.GetColor(FicheBaseStyle.FicheTextColor), pStyle.GetColor(FicheBaseStyle.FicheBackgroundColor), diffMaxValue);
        }
        else
        {
            difficultyLine.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// Picks the trip title and icon from type_trajet. aller_simple and aller_retour have their own
    /// entries, and any other value, boucle included, shows the loop title and icon. Icons come
    /// from the style looked up by the name BikeType.
    /// </summary>
    private void SetTrajet(Transform pFirstLine, Style pStyle)
    {
        ImageAndTextBloc typeTrajetBloc = pFirstLine.Find("TypeTrajet_ImageAndTextEntry").GetComponent<ImageAndTextBloc>();
        Style lJourney = Style.GetStyle("BikeType");
        if (CurrentData.ContentNode[FicheRandoData.TripType.Value] != null)
        {
            Sprite lTrajetSprite = null;
            string title = LanguageManager.GetValue("TypeTrajet_Boucle");
            switch (CurrentData.ContentNode[FicheRandoData.TripType.Value].Value)
            {
                case "aller_simple":
                    title = LanguageManager.GetValue("TypeTrajet_Simple");
                    lTrajetSprite = lJourney.GetSprite(JourneyStyle.AllerSimple);
                    break;
                case "aller_retour":
                    title = LanguageManager.GetValue("TypeTrajet_AR");
                    lTrajetSprite = lJourney.GetSprite(JourneyStyle.AllerRetour);
                    break;
                default:
                    title = LanguageManager.GetValue("TypeTrajet_Boucle");
                    lTrajetSprite = lJourney.GetSprite(JourneyStyle.Boucle);
                    break;
            }
            typeTrajetBloc.SetInfos(lTrajetSprite, title, pStyle.GetColor(FicheBaseStyle.FicheBackgroundColor), pStyle.GetColor(FicheBaseStyle.FicheTextColor));
        }
        else
        {
            typeTrajetBloc.gameObject.SetActive(false);   
        }
    }

    /// <summary>
    /// Each entry of the labels array names a style. A label is shown only when its style defines
    /// both an icon and a text, and it is keyed by that text, so two styles with the same text make
    /// Add throw.
    /// </summary>
    private void SetLabels(Style pStyle)
    {
        ImageAndTextGridBloc labelGridBloc = GetComponentInChildren<ImageAndTextGridBloc>();
        Dictionary<string, Sprite> lDictionnary = new Dictionary<string, Sprite>();
        
        JSONNode lLabels = CurrentData.ContentNode[FicheRandoData.Labels.Value];
        for (int i = 0; i < lLabels.Count; i++)
        {
            Style lStyle = Style.GetStyle(lLabels[i]);
            if (lStyle != null && lStyle.InfoExist(LabelStyle.Icon.Value) && lStyle.InfoExist(LabelStyle.Text.Value))
            {
                string lText = lStyle.GetString(LabelStyle.Text);
                lDictionnary.Add(lText, lStyle.GetSprite(LabelStyle.Icon));
            }
        }
        
        labelGridBloc.SetInfos(lDictionnary, Color.white, pStyle.GetColor(FicheBaseStyle.FicheTextColor));
    }

    /// <summary>
    /// Finds the block at transformPath under this panel. It is hidden when the content key is
    /// absent; otherwise it gets the title and the key's value.
    /// </summary>
    private void SetTitleAndTextBloc(string transformPath, string contentNodeName, string title, Color pTitleColor)
    {
        TitleAndTextBloc titleAndTextBloc = transform.Find(transformPath).GetComponent<TitleAndTextBloc>();
        if (CurrentData.ContentNode[contentNodeName] != null)
        {
            titleAndTextBloc.SetInfos(title, CurrentData.ContentNode[contentNodeName].Value, pTitleColor);
        }
        else
        {
            titleAndTextBloc.gameObject.SetActive(false);
        }
    }

    private void SetInfoBloc(Color TextBlocColor, Style pStyle)
    {
        InfosRandoBloc lInfo = GetComponentInChildren<InfosRandoBloc>();
        // A decimal point becomes a comma for display, so 12.5 becomes 12,5. A plain 0 counts as
        // no distance.
        string dist = CurrentData.ContentNode[FicheRandoData.Distance.Value].Value.Replace('.', ',');
        if (dist.Equals("0")) dist = "";
        
        // With no distance in the content, a Track map object with a nonzero distance supplies it
        // to one decimal, so 12.34 gives 12.3.
        if (string.IsNullOrEmpty(dist) && CurrentData.MapObject is Track && ((Track) CurrentData.MapObject).Distance != 0f)
        {
            dist = ((Track) CurrentData.MapObject).Distance.ToString("0.0");
        }

        // The unit is always km, including for a distance taken from the track.
        string distUnit = "km";

        string duration = CurrentData.ContentNode[FicheRandoData.Duration.Value].Value;

        string alt = CurrentData.ContentNode[FicheRandoData.Elevation.Value].Value + "m";
        // A blank elevation is replaced by the track's altitude range, rounded to whole meters:
        // 845.6 minus 312.2 gives 533m.
        if (string.IsNullOrEmpty(CurrentData.ContentNode[FicheRandoData.Elevation.Value].Value.Trim()) && CurrentData.MapObject != null && CurrentData.MapObject is Track)
        {
            alt = Mathf.RoundToInt(((Track)CurrentData.MapObject).maxAltitude - ((Track)CurrentData.MapObject).minAltitude) + "m";
        }

        lInfo.SetInfos(dist, distUnit, duration, alt);
        Color lBlocColor = pStyle.GetColor(FicheBaseStyle.FicheBlocColor);
        lInfo.SetColor(lBlocColor, TextBlocColor);
    }
    
    /// <summary>
    /// Only the exact text VTT selects the VTT title and icon; any other bike type value shows
    /// Cyclo. Both icons come from the sheet's own style.
    /// </summary>
    private void SetTypeCyclo(Transform pFirstLine ,Style pStyle)
    {
        ImageAndTextBloc typeCycloBloc = pFirstLine.Find("TypeCyclo_ImageAndTextEntry").GetComponent<ImageAndTextBloc>();
        if (CurrentData.ContentNode[FicheRandoData.BikeType.Value] != null)
        {
            Sprite typeVeloSprite = null;
            string Veltitle = LanguageManager.GetValue("TypeVelo_Cyclo");
            string VeloText = CurrentData.ContentNode[FicheRandoData.BikeType.Value].Value;
            
            if (VeloText == "VTT")
            {
                Veltitle = LanguageManager.GetValue("TypeVelo_VTT");
                typeVeloSprite = pStyle.GetSprite(BikeTypeStyle.VTT);
            }
            else
            {
                Veltitle = LanguageManager.GetValue("TypeVelo_Cyclo");
                typeVeloSprite = pStyle.GetSprite(BikeTypeStyle.Cyclo);
            }
            typeCycloBloc.SetInfos(typeVeloSprite, Veltitle, Color.white, pStyle.GetColor(FicheBaseStyle.FicheTextColor));
        }
        else
        {
            typeCycloBloc.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// Chooses between a single photo and the image viewer from the images array. With no array or
    /// an empty one, both are hidden; one entry is shown as a photo; several entries go to the
    /// viewer.
    /// </summary>
    private IEnumerator SetPhotoAndVideo()
    {
        List<string> lVideos = new List<string>();
        List<Texture2D> lImages = new List<Texture2D>();
        
        ImageViewer lViewer = GetComponentInChildren<ImageViewer>();
        RawImage lPhoto = transform.Find("Photo").GetComponent<RawImage>();
        if (CurrentData.ContentNode[FicheRandoData.Images.Value] != null)
        {
            if (CurrentData.ContentNode[FicheRandoData.Images.Value].Count == 1)
            {
                lViewer.gameObject.SetActive(false);
                if (CurrentData.ContentNode[FicheRandoData.Images.Value] != null)
                {
                    // A single entry is always loaded as a texture, without the video check used
                    // when there are several entries.
                    lPhoto.texture = MediaManager.GetInstance().GetTexture(CurrentData.ContentNode[FicheRandoData.Images.Value][0], FilterMode.Bilinear, TextureWrapMode.Clamp);
                    if (lPhoto.texture != null)
                    {
                        lPhoto.gameObject.SetActive(true);
                        LayoutElement layoutElement = lPhoto.gameObject.AddComponent<LayoutElement>();
                        // Integer arithmetic keeps the aspect ratio at a fixed width of 500: a
                        // 1024 by 768 texture gives 500 * 768 / 1024 = 375.
                        layoutElement.preferredHeight = 500 * lPhoto.texture.height / lPhoto.texture.width;
                        layoutElement.preferredWidth = 500;
                    }
                    else
                    {
                        lPhoto.gameObject.SetActive(false);    
                    }
                }
                else
                {
                    lPhoto.gameObject.SetActive(false);
                }
            }
            else if (CurrentData.ContentNode[FicheRandoData.Images.Value].Count > 1)
            {
                lPhoto.gameObject.SetActive(false);
                lViewer.gameObject.SetActive(true);
                for (int i = 0; i < CurrentData.ContentNode[FicheRandoData.Images.Value].Count; i++)
                {
                    // Each entry becomes a video path or a texture, depending on what the media
                    // manager reports.
                    if (MediaManager.GetInstance().IsVideo(CurrentData.ContentNode[FicheRandoData.Images.Value][i]))
                    {
                        lVideos.Add(MediaManager.GetInstance().GetVideo(CurrentData.ContentNode[FicheRandoData.Images.Value][i].Value));
                    }
                    else
                    {
                        lImages.Add(MediaManager.GetInstance().GetTexture(CurrentData.ContentNode[FicheRandoData.Images.Value][i].Value, FilterMode.Bilinear,
                                        TextureWrapMode.Clamp));
                    }
                    
                    // Yields one frame per entry, so many media items are not all loaded in a
                    // single frame.
                    yield return null;
                }
                    
                // The viewer gets a fixed height of 281 before it receives its items.
                lViewer.GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 281f);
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

    //Methods
    public void Select (DataNode pNode)
	{
		
	}

	/// <summary>
	/// Slides the panel from -500 to 0 over 0.2 seconds. lTime is the elapsed time divided by 0.2,
	/// so at 0.1 seconds the offsets are at -250. The assignments after the loop pin both offsets
	/// at zero.
	/// </summary>
	public IEnumerator OnOpen()
	{
        float lStartTime = Time.time;
        float lTime = 0f;

        while (lTime < 1f)
        {
            lTime = (Time.time - lStartTime)/0.2f;
            RectTr.offsetMin = Vector2.Lerp(new Vector2(-500f, 0f), new Vector2(0f, 0f), lTime);
            RectTr.offsetMax = Vector2.Lerp(new Vector2(-500f, 0f), new Vector2(0f, 0f), lTime);
            yield return null;
        }
        RectTr.offsetMin = new Vector2(0f, 0f);
        RectTr.offsetMax = new Vector2(0f, 0f);
	}

	/// <summary>
	/// Reverses the slide of OnOpen over 0.2 seconds. Only after the slide ends does it release the
	/// node from the simulation and download modules, hide and remove the 3D group added in Init,
	/// and destroy the panel.
	/// </summary>
	public IEnumerator OnClose()
	{
        float lStartTime = Time.time;
        float lTime = 0f;
        while (lTime < 1f)
        {
            lTime = (Time.time - lStartTime) / 0.2f;
            RectTr.offsetMin = Vector2.Lerp(new Vector2(0f, 0f), new Vector2(-500f, 0f), lTime);
            RectTr.offsetMax = Vector2.Lerp(new Vector2(0f, 0f), new Vector2(-500f, 0f), lTime);
            yield return null;
        }
        RectTr.offsetMin = new Vector2(-500f, 0f);
        RectTr.offsetMax = new Vector2(-500f, 0f);
        
		SimulationModule lSim;
        if (BaseApplication.GetModule<SimulationModule>(out lSim))
        {
            lSim.UnsetTrack(CurrentData);
        }
		
		DownloadModule lDL;
		if(BaseApplication.GetModule<DownloadModule>(out lDL))
		{
			lDL.UnsetData(CurrentData);
		}

        BaseApplication.GetInstance().Disp3D.HideData(CurrentData.Children, CurrentData.Name);
        BaseApplication.GetInstance().Disp3D.RemoveGroup(CurrentData.Name, CurrentData.Children);

        Destroy(gameObject);
        yield return null;
	}

	public void Deselect (DataNode pNode)
	{
	}
}
