// Stand-in for the Unity engine (UnityEngine): vectors, colours, time, maths and the log.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float pX, float pY)
        {
            x = pX;
            y = pY;
        }

        public static Vector2 Lerp(Vector2 pFrom, Vector2 pTo, float pTime)
        {
            pTime = Math.Clamp(pTime, 0f, 1f);
            return new Vector2(pFrom.x + (pTo.x - pFrom.x) * pTime, pFrom.y + (pTo.y - pFrom.y) * pTime);
        }

        public static implicit operator Vector2(Vector3 pVector)
        {
            return new Vector2(pVector.x, pVector.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float pX, float pY, float pZ)
        {
            x = pX;
            y = pY;
            z = pZ;
        }

        public static Vector3 one = new Vector3(1f, 1f, 1f);
        public static Vector3 zero = new Vector3(0f, 0f, 0f);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float pR, float pG, float pB, float pA = 1f)
        {
            r = pR;
            g = pG;
            b = pB;
            a = pA;
        }

        public static Color white = new Color(1f, 1f, 1f);
        public static Color black = new Color(0f, 0f, 0f);
    }

    public static class ColorUtility
    {
        // #RRGGBB ou #RRGGBBAA
        public static bool TryParseHtmlString(string pText, out Color pColor)
        {
            pColor = Color.white;
            // Only #RRGGBB and #RRGGBBAA are read. Unity also accepts #RGB, #RGBA and colour names
            // such as red, which give false here.
            if (pText == null || !pText.StartsWith("#") || (pText.Length != 7 && pText.Length != 9) || !uint.TryParse(pText.Substring(1), NumberStyles.HexNumber, null, out uint lValue))
            {
                return false;
            }
            if (pText.Length == 7)
            {
                lValue = (lValue << 8) | 0xFF;
            }
            pColor = new Color((lValue >> 24) / 255f, ((lValue >> 16) & 0xFF) / 255f, ((lValue >> 8) & 0xFF) / 255f, (lValue & 0xFF) / 255f);
            return true;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float pX, float pY, float pWidth, float pHeight)
        {
            x = pX;
            y = pY;
            width = pWidth;
            height = pHeight;
        }
    }

    public static class Mathf
    {
        public static int RoundToInt(float pValue)
        {
            return (int)Math.Round(pValue);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Time advances only when PlayFrame runs, by a fixed 1/30 s each frame, not by real
        /// elapsed time as in Unity.
        /// </summary>
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object pMessage)
        {
            Console.Error.WriteLine(pMessage);
        }

        public static void LogError(object pMessage)
        {
            Console.Error.WriteLine("Error: " + pMessage);
        }
    }
}
