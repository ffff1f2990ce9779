/// <summary>
/// La description entre les guillemets du style
/// </summary>
public class DescriptionBloc : Bloc
{
    public void SetDescription(string pText, Style pStyle)
    {
        SetImage("OpenQuote", pStyle.GetSprite(FicheBaseStyle.openQuote));
        SetText("Text", pText).color = pStyle.GetColor(FicheBaseStyle.FicheTextColor);
        SetImage("CloseQuote", pStyle.GetSprite(FicheBaseStyle.closeQuote));
    }
}
