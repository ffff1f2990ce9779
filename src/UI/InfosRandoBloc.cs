/// <summary>
/// Distance, durée et dénivelé d'un parcours
/// </summary>
public class InfosRandoBloc : Bloc
{
    public void SetInfos(string pDistance, string pUnit, string pDuration, string pElevation)
    {
        SetText("Distance", string.IsNullOrEmpty(pDistance) ? "" : pDistance + " " + pUnit);
        SetText("Duration", pDuration);
        SetText("Elevation", pElevation);
    }
}
