using System;
using SimpleJSON;

/// <summary>
/// Un tracé sur la carte : sa longueur en km et ses altitudes extrêmes
/// </summary>
public class Track : MapObject
{
    private const double EarthRadius = 6371.0;

    public float Distance { get; private set; }
    public float minAltitude;
    public float maxAltitude;

    // Points [longitude, latitude, altitude]
    public void SetPoints(JSONNode pPoints)
    {
        minAltitude = pPoints[0][2].AsFloat;
        maxAltitude = minAltitude;
        for (int i = 1; i < pPoints.Count; i++)
        {
            minAltitude = Math.Min(minAltitude, pPoints[i][2].AsFloat);
            maxAltitude = Math.Max(maxAltitude, pPoints[i][2].AsFloat);
            Distance += GetDistance(pPoints[i - 1], pPoints[i]);
        }
    }

    // Distance de grand cercle (haversine)
    private static float GetDistance(JSONNode pFrom, JSONNode pTo)
    {
        double lLatFrom = pFrom[1].AsFloat * Math.PI / 180.0;
        double lLatTo = pTo[1].AsFloat * Math.PI / 180.0;
        double lLon = (pTo[0].AsFloat - pFrom[0].AsFloat) * Math.PI / 180.0;
        double lHav = Math.Pow(Math.Sin((lLatTo - lLatFrom) / 2), 2) + Math.Cos(lLatFrom) * Math.Cos(lLatTo) * Math.Pow(Math.Sin(lLon / 2), 2);
        return (float)(2 * EarthRadius * Math.Asin(Math.Sqrt(lHav)));
    }
}
