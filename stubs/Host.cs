// Stand-in for the CAD host's plug-in API: no CAD, a drawing kept in memory.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }

    public static class BuildRoadExtension
    {
        // A real host builds a road with the method's section; this one only says so.
        public static void BuildRoad(IDrawMethod method, List<ulong> tempIds)
        {
            Console.WriteLine("BuildRoad: " + string.Join(", ", method.DrawMethod().Item1));
        }
    }
}

namespace Mrx.Plugin
{
    public struct Point
    {
        public double X, Y, Z;
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
    }

    public class Pline
    {
        public Point[] Points;
        public bool Closed;
        public Dictionary<string, string> XData = new Dictionary<string, string>();
    }

    public static class CCreateObject
    {
        static readonly Dictionary<ulong, Pline> drawing = new Dictionary<ulong, Pline>();

        public static Pline Get(ulong id) => drawing[id];

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Pline p = new Pline { Points = new Point[count], Closed = closed };
            for (int i = 0; i < count; i++)
                p.Points[i] = Unsafe.Add(ref first, i);
            ulong id = (ulong)drawing.Count + 1;
            drawing[id] = p;
            return id;
        }

        // Counter-clockwise about Z through the origin, in radians.
        public static void ObjectTransform_Z(ulong id, double angle)
        {
            Point[] ps = drawing[id].Points;
            double c = Math.Cos(angle), s = Math.Sin(angle);
            for (int i = 0; i < ps.Length; i++)
                ps[i] = new Point(ps[i].X * c - ps[i].Y * s, ps[i].X * s + ps[i].Y * c, ps[i].Z);
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            Point[] ps = drawing[id].Points;
            for (int i = 0; i < ps.Length; i++)
                ps[i] = new Point(ps[i].X + to.X - from.X, ps[i].Y + to.Y - from.Y, ps[i].Z + to.Z - from.Z);
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => CCreateObject.Get(id).XData[key] = value;
    }
}
